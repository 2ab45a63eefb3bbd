/*
 * A valuation that holds multidimensional data points with flag 1 and parametric adjustments with
 * flag 0, registered after the base valuation's children.
 */
namespace Drasazo.Finance.FpML {
	public class VolatilityMatrix : PricingStructureValuation {

		public VolatilityMatrix() {}

		public VolatilityMatrix(string name) : base(name) {}

		public override void InitElements() {
			base.InitElements ();
			elements.Add(dataPoints,1);
			elements.Add(adjustment,0);
		}

		public MultiDimensionalPricingData dataPoints = new MultiDimensionalPricingData("dataPoints");
		public ParametricAdjustments adjustment = new ParametricAdjustments("adjustment");
	}
}
