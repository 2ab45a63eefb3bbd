/*
 * A valuation that adds input quotes, zero and forward rate curves and a discount factor term
 * curve, all with flag 0 and each given its own element name.
 */
namespace Drasazo.Finance.FpML {
	public class YieldCurveValuation : PricingStructureValuation {

		public QuotedAssetSet inputs = new QuotedAssetSet("inputs");
		public ZeroRateCurve zeroCurve = new ZeroRateCurve("zeroCurve");
		public ForwardRateCurve forwardCurve = new ForwardRateCurve("forwardCurve");
		public TermCurve discountFactorCurve = new TermCurve("discountFactorCurve");

		public YieldCurveValuation() {}

		public override void InitElements() {
			base.InitElements ();
			elements.Add(inputs,0);
			elements.Add(zeroCurve,0);
			elements.Add(forwardCurve,0);
			elements.Add(discountFactorCurve, 0);
		}
	}
}
