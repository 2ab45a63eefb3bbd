namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of PartyTradeInformation items, each read and written under the list's tag name;
    /// the default tag name is "partyTradeInformation".
    /// </summary>
    public class PartyTradeInformations : FpMLList
    {
        public PartyTradeInformations()
            : base("partyTradeInformation")
        { }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            // The item class has only a parameterless constructor, so the item takes
            // the list's tag name here and is written back under the tag it was read from.
            PartyTradeInformation element = new PartyTradeInformation();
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
