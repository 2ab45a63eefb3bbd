namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of Payment items, each read and written under the list's tag name;
    /// the default tag name is "payment".
    /// </summary>
    public class Payments : FpMLList
    {
        public Payments()
            : base("payment")
        { }

        /// <summary>
        /// Parses the node into a typed item; a node that does not parse is not added and
        /// gives -1.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            Payment element = new Payment(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                return base.Add(element);
            }
            return -1;
        }
    }
}
