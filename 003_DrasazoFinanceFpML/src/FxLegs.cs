/*
 * A list of FxLeg items. Each node is parsed into a leg that carries the list's tagName and is
 * added only if parsing succeeds; otherwise -1 is returned.
 */
using System.Xml;

namespace Drasazo.Finance.FpML {
	public class FxLegs : FpMLList {
		public FxLegs() : base("fxLeg") {}
		public FxLegs(string name) : base(name) {}

		public new FxLeg this[int index]  {
			get { return (FxLeg)List[index]; }
			set{List[index] = value;}
		}
		public override int Add(XmlNode xn) {
			FxLeg fx = new FxLeg(tagName);
			if (fx.ParseXml(xn)) {
				hasData = true;
				return base.Add(fx);
			}
			return -1;
		}
		public int Add(FxLeg value) {
			hasData = true;
			return base.Add(value);
		}
	}
}
