/*
 * A list of pricing structures that maps the credit curve, FX curve, volatility representation and
 * yield curve node names to their classes. InitElements replaces the inherited tag list with those
 * four names.
 */
using System.Xml;

namespace Drasazo.Finance.FpML {
	public class PricingStructures :  FpMLList {
		public PricingStructures() : base("pricingStructures") {}

		public override void InitElements() {
			base.InitElements ();
			tagList.Clear();
			tagList.Add("creditCurve");
			tagList.Add("fxCurve");
			tagList.Add("volatilityRepresentation");
			tagList.Add("yieldCurve");
		}


		public new PricingStructure this[int index]  {
			get { return (PricingStructure)List[index]; }
			set{List[index] = value;}
		}
		public int Add(PricingStructure value) {
			hasData = true;
			return base.Add(value);
		}
		/// <summary>
		/// An unknown name reports a parse error, is then parsed as a plain PricingStructure and is
		/// still added if that succeeds. A failed parse returns -1.
		/// </summary>
		public override int Add(XmlNode xn) {
			PricingStructure ps;
			switch (xn.Name) {
				case "creditCurve": 
					ps = new CreditCurve();
					break;
				case "fxCurve": 
					ps = new FxCurve();
					break;
				case "volatilityRepresentation": 
					ps = new VolatilityRepresentation();
					break;
				case "yieldCurve": 
					ps = new YieldCurve();
					break;
				default:
					ps = new PricingStructure();
					FpMLDocument.rules.ParseError(this, xn, "No matching PrcicingStructure tag");
					break;
			}
			if (ps.ParseXml(xn)) {
				hasData = true;
				return base.Add(ps);
			}
			return -1;
		}
	}
}
