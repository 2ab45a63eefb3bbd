namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of AdditionalData items, each read and written under the list's tag name;
    /// the default tag name is "additionalData".
    /// </summary>
    public class AdditionalDatas : FpMLList
    {
        public AdditionalDatas()
            : base("additionalData")
        { }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            // The item class has only a parameterless constructor, so the item takes
            // the list's tag name here and is written back under the tag it was read from.
            AdditionalData element = new AdditionalData();
            element.tagName = tagName;
            element.htmlTagName = tagName;
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
