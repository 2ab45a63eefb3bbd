/*
 * Keeps a typed list of AdditionalTerm items, filled either by parsing XML nodes one at a time or
 * by adding ready objects with a minimum occurrence count.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	// AdditionalTerms

    public class AdditionalTerms : FpMLList
	{
		public AdditionalTerms()
        {
        }
   		public AdditionalTerms (string name) : base (name) {}

        public AdditionalTerm this[int index]
        {
            get
            {
                return (AdditionalTerm)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Parses the node into a fresh item. Only a successful parse sets hasData and appends the
        /// item. Otherwise -1 is returned and the list is left unchanged.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            AdditionalTerm x = new AdditionalTerm();
            if (x.ParseXml(xn))
            {
                hasData = true;
                return base.Add(x);
            }
            return -1;
        }

        public int Add(AdditionalTerm value, int minOcc)
        {
            value.minOccurs = minOcc;
            hasData = true;
            return base.Add(value);
        }
	}
}
