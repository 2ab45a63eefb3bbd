/*
 * Keeps a typed list of AdjustedPaymentDate items. Items come either from parsed XML nodes or from
 * ready objects that carry a minimum occurrence count.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	// AdjustedPaymentDates

    public class AdjustedPaymentDates : FpMLList
	{
		public AdjustedPaymentDates()
        {
        }
   		public AdjustedPaymentDates (string name) : base (name) {}

        public AdjustedPaymentDate this[int index]
        {
            get
            {
                return (AdjustedPaymentDate)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Builds and parses a new item. Only a successful parse sets hasData and appends it. A
        /// failed parse returns -1, which no index can equal.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            AdjustedPaymentDate x = new AdjustedPaymentDate();
            if (x.ParseXml(xn))
            {
                hasData = true;
                return base.Add(x);
            }
            return -1;
        }

        /// <summary>
        /// Stamps minOccurs on the caller's object and sets hasData without any parse check.
        /// </summary>
        public int Add(AdjustedPaymentDate value, int minOcc)
        {
            value.minOccurs = minOcc;
            hasData = true;
            return base.Add(value);
        }
	}
}
