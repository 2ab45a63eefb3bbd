/*
 * Pairs one observation date with its weighting factor, both registered with flag 1. The named
 * constructor lets a parent choose the element name.
 */
namespace Drasazo.Finance.FpML {
	public class FxAverageRateObservationDate :FpMLElement {
		public FpMLDate observationDate = new FpMLDate("observationDate");
		public FpMLDecimal averageRateWeightingFactor = new FpMLDecimal("averageRateWeightingFactor");

		public FxAverageRateObservationDate() :base(){}

		public FxAverageRateObservationDate (string name) : base(name) {}

		public override void InitElements() {
			base.InitElements ();
			elements.Add(observationDate,1);
			elements.Add(averageRateWeightingFactor,1);
		}
	}
}
