/*
 * A list of points. Each node becomes a point that carries the list's tagName, and it is added
 * with hasData set only when it parses; otherwise -1 comes back.
 */
using System.Xml;

namespace Drasazo.Finance.FpML {
	public class PricingStructurePoints :  FpMLList {
		public PricingStructurePoints() : base("pricingStructurePoints") {}
		public PricingStructurePoints(string name) : base(name) {}
		public new PricingStructurePoint this[int index]  {
			get { return (PricingStructurePoint)List[index]; }
			set{List[index] = value;}
		}
		public int Add(PricingStructurePoint value) {
			hasData = true;
			return base.Add(value);
		}
		public override int Add(XmlNode xn) {
			PricingStructurePoint psp = new PricingStructurePoint(tagName);
			if (psp.ParseXml(xn)) {
				hasData = true;
				return base.Add(psp);
			}
			return -1;
		}
	}
}
