namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of MessageId items, each read and written under the list's tag name;
    /// the default tag name is "messageId".
    /// </summary>
    public class MessageIds : FpMLList
    {
        public MessageIds()
            : base("messageId")
        { }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            MessageId element = new MessageId(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
