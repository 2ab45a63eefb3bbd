/*
 * A pricing structure that adds an algorithm string and a forecast rate index, both with flag 0.
 */
namespace Drasazo.Finance.FpML {
	public class YieldCurve : PricingStructure {
		public FpMLString algorithm = new FpMLString("algorithm");
		public ForecastRateIndex forecastRateIndex = new ForecastRateIndex();

		public YieldCurve () {}

		public override void InitElements() {
			base.InitElements ();
			elements.Add(algorithm,0);
			elements.Add(forecastRateIndex,0);
		}
	}
}
