namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of FxFixing items, each read and written under the tag name the
    /// caller gives the list.
    /// </summary>
    public class FxFixings : FpMLList
    {
        public FxFixings(string name)
            : base(name)
        { }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            FxFixing element = new FxFixing(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
