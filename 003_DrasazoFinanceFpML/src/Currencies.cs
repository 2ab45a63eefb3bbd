namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of currencies whose items take the list's tag name; the default tag name is "currency".
    /// </summary>
    public class Currencies : FpMLList
    {
        /// <summary>
        /// Initializes a new instance of the Currencies class.
        /// </summary>
        public Currencies()
            : base("currency")
        { }


        /// <summary>
        /// Initializes a new instance of the Currencies class.
        /// </summary>
        /// <param name="name">type name</param>
        public Currencies(string name)
            : base(name)
        { }

        public Currency this[int index]
        {
            get
            {
                return (Currency)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// default add which works only if the type is just a scheme
        /// </summary>
        /// <param name="xn"></param>
        /// <returns></returns>
        public override int Add(XmlNode xn)
        {
            // Items get the list's tagName, so a list named "settlementCurrency" parses and writes
            // items under that tag.
            Currency element = new Currency(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
                // This resolves to the typed Add(Currency) overload inside this class or its base.
                return Add(element);
            }
            return -1;

        }

        /// <summary>
        /// adds an element and sets its minOccurs attribute
        /// </summary>
        /// <param name="value"></param>
        /// <param name="minOcc"></param>
        /// <returns></returns>
        public int Add(Currency value, int minOcc)
        {
            // minOccurs is set on the item itself before it is stored, so it affects how that item
            // validates.
            value.minOccurs = minOcc;
            hasData = true;
            return Add(value);
        }

    }
}
