/*
 * A list of TermPoint items. The default constructor also passes the item type to the base, but
 * the named constructor does not.
 */
using System.Xml;

namespace Drasazo.Finance.FpML {
	public class TermPoints :  FpMLList {
		public TermPoints() : base("termPoints", typeof(TermPoint)) {}
		public TermPoints(string name) : base(name) {}
		public new TermPoint this[int index]  {
			get { return (TermPoint)List[index]; }
			set{List[index] = value;}
		}
		/// <summary>
		/// Unlike the XmlNode overload, this one leaves hasData untouched.
		/// </summary>
		public int Add(TermPoint value) {
			return base.Add(value);
		}
		public override int Add(XmlNode xn) {
			TermPoint pt = new TermPoint(tagName);
			if (pt.ParseXml(xn)) {
				hasData = true;
				return base.Add(pt);
			}
			return -1;
		}
	}
}
