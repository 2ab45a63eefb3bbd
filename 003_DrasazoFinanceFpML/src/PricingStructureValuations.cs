/*
 * A list of valuations that picks the concrete class from each node's name. InitElements replaces
 * the inherited tag list with the four accepted names.
 */
using System.Xml;

namespace Drasazo.Finance.FpML {
	public class PricingStructureValuations :  FpMLList {
		public PricingStructureValuations() : base("pricingStructureValuation") {}

		public override void InitElements() {
			base.InitElements ();
			tagList.Clear();
			tagList.Add("creditCurveValuation");
			tagList.Add("fxCurveValuation");
			tagList.Add("volatilityMatrixValuation");
			tagList.Add("yieldCurveValuation");
		}


		public new PricingStructureValuation this[int index]  {
			get { return (PricingStructureValuation)List[index]; }
			set{List[index] = value;}
		}
		public int Add(PricingStructureValuation value) {
			hasData = true;
			return base.Add(value);
		}
		/// <summary>
		/// For example, a volatilityMatrixValuation node becomes a VolatilityMatrix named after
		/// that tag. An unmatched name reports a parse error but is still parsed as a plain
		/// valuation, and it is added if parsing succeeds.
		/// </summary>
		public override int Add(XmlNode xn) {
			PricingStructureValuation psv;
			switch (xn.Name) {
				case "creditCurveValuation": 
					psv = new CreditCurveValuation();
					break;
				case "fxCurveValuation": 
					psv = new FxCurveValuation();
					break;
				case "volatilityMatrixValuation": 
					psv = new VolatilityMatrix("volatilityMatrixValuation");
					break;
				case "yieldCurveValuation": 
					psv = new YieldCurveValuation();
					break;
				default:
					psv = new PricingStructureValuation();
					FpMLDocument.rules.ParseError(this, xn, "No matching PricingStructureValuation tag");
					break;
			}
			if (psv.ParseXml(xn)) {
				hasData = true;
				return base.Add(psv);
			}
			return -1;
		}
	}
}
