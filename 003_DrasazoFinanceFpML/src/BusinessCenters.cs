namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of BusinessCenter items, each read and written under the list's tag name;
    /// the default tag name is "businessCenter".
    /// </summary>
    public class BusinessCenters : FpMLList
    {
        public BusinessCenters()
            : base("businessCenter")
        { }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            BusinessCenter element = new BusinessCenter(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
