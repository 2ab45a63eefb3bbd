namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of InformationSource items, each read and written under the list's tag name;
    /// the default tag name is "informationSource".
    /// </summary>
    public class InformationSources : FpMLList
    {
        public InformationSources()
            : base("informationSource")
        { }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            InformationSource element = new InformationSource(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
