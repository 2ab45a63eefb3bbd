namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of AssetValuation items, each read and written under the list's tag name;
    /// the default tag name is "assetValuation".
    /// </summary>
    public class AssetValuations : FpMLList
    {
        public AssetValuations()
            : base("assetValuation")
        { }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            AssetValuation element = new AssetValuation(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
