namespace Drasazo.Finance.FpML
{
    using System.Xml;

    /// <summary>
    /// List of exchange ids whose items use the list's tag name.
    /// </summary>
    public class ExchangeIds : FpMLList
    {
        /// <summary>
        /// Initializes a new instance of the ExchangeIds class.
        /// </summary>
        public ExchangeIds() : base()
        {
        }


        /// <summary>
        /// Initializes a new instance of the ExchangeIds class.
        /// </summary>
        /// <param name="name">type name</param>
        public ExchangeIds(string name) : base(name)
        {
        }

        public ExchangeId this[int index]
        {
            get
            {
                return (ExchangeId)List[index];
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
            // A node that fails to parse is not added and returns -1.
            ExchangeId element = new ExchangeId(tagName);
            if (element.ParseXml(xn))
            {
                hasData = true;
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
        public int Add(ExchangeId value, int minOcc)
        {
            // minOccurs is set on the item before it is stored, which changes how that item
            // validates.
            value.minOccurs = minOcc;
            hasData = true;
            return Add(value);
        }

    }
}
