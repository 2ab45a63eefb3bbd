/*
 * A coordinate with an id attribute and a choice among term, expiration, strike and generic
 * dimensions. It is named pricingDataPointCoordinate unless a name is given.
 */
namespace Drasazo.Finance.FpML {
	public class PricingDataPointCoordinate : FpMLElement {

		public PricingDataPointCoordinate() : base("pricingDataPointCoordinate") {
		}

		public PricingDataPointCoordinate(string name) : base(name) {
		}

		public override void InitElements() {
			base.InitElements ();
			attributes.Add("id");
			choiceCoordinate.Add(term);
			choiceCoordinate.Add(expiration);
			choiceCoordinate.Add(strike);
			choiceCoordinate.Add(generic);
			// This is the only registration in this class made without a second argument.
			elements.Add(choiceCoordinate);
		}
		public FpMLChoice choiceCoordinate = new FpMLChoice("choiceCoordinate");
		public TimeDimension term = new TimeDimension("term");
		public TimeDimension expiration = new TimeDimension("expiration");
		public FpMLDecimal strike = new FpMLDecimal("strike");
		public GenericDimension generic = new GenericDimension("generic");
	}
}
