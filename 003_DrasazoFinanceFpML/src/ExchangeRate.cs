/*
 * Extends the currency-pair-and-rate element with a spot rate, forward points and side rates, each
 * registered with flag 0.
 */
namespace Drasazo.Finance.FpML {
	public class ExchangeRate : FxRate {
		public FpMLDecimal spotRate = new FpMLDecimal("spotRate");
		public FpMLDecimal forwardPoints = new FpMLDecimal("forwardPoints");
		public SideRates sideRates = new SideRates();
	
		public ExchangeRate() : base() {}
		public override void InitElements() {
			// Running the base first puts quotedCurrencyPair and rate ahead of the three children
			// added below.
			base.InitElements ();
			elements.Add(spotRate, 0);
			elements.Add(forwardPoints, 0);
			elements.Add(sideRates, 0);
		}
	}
}
