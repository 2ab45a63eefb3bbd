/*
 * Gathers the four pricing-structure kinds (credit curve, FX curve, volatility representation and
 * yield curve) as the alternatives of one choice named choicePricingStructure.
 */
namespace Drasazo.Finance.FpML {
	public class ChoicePricingStructure :  FpMLChoice {
		public ChoicePricingStructure() : base("choicePricingStructure") {}

		public override void InitElements() {
			base.InitElements ();
			Add(creditCurve);
			Add(fxCurve);
			Add(volatilityRepresentation);
			Add(yieldCurve);
		}

		public CreditCurve creditCurve = new CreditCurve();
		public FxCurve fxCurve = new FxCurve();
		public VolatilityRepresentation volatilityRepresentation = new VolatilityRepresentation();
		public YieldCurve yieldCurve = new YieldCurve();
	}
}
