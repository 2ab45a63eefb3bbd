/*
 * Keeps a typed list of IndexId items, added either by parsing XML nodes or as ready objects with
 * a minimum occurrence count.
 */
using System.Xml;
//From CD Schema
namespace Drasazo.Finance.FpML
{
	// IndexIds

    public class IndexIds : FpMLList
	{
		public IndexIds()
        {
        }
   		public IndexIds (string name) : base (name) {}

        public IndexId this[int index]
        {
            get
            {
                return (IndexId)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Only a successful parse sets hasData and appends the item. A failed parse returns -1 and
        /// leaves the list unchanged.
        /// </summary>
        public override int Add(XmlNode xn)
        {
            IndexId x = new IndexId();
            if (x.ParseXml(xn))
            {
                hasData = true;
                return base.Add(x);
            }
            return -1;
        }
        
        /// <summary>
        /// Sets minOccurs on the given object and marks the list as holding data unconditionally.
        /// </summary>
        public int Add(IndexId value, int minOcc)
        {
            value.minOccurs = minOcc;
            hasData = true;
            return base.Add(value);
        }
	}
}
