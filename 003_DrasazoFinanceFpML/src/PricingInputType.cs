/*
 * A scheme element that passes pricingInputTypeScheme to its base and adds a scheme attribute with
 * the same name.
 */
namespace Drasazo.Finance.FpML {
	public class PricingInputType :  FpMLSchemeElement {

		public PricingInputType() : base("pricingInputTypeScheme") {
		}

		public override void InitElements() {
			base.InitElements ();
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("pricingInputTypeScheme");
			attributes.Add(a);
		}
	}
}
