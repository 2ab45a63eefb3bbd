/*
 * A quoted currency pair and a rate, both with flag 1. ExchangeRate builds on this and registers
 * its children after these two.
 */
namespace Drasazo.Finance.FpML {
	public class FxRate : FpMLElement {
		public QuotedCurrencyPair quotedCurrencyPair = new QuotedCurrencyPair();
		public FpMLDecimal rate = new FpMLDecimal("rate");

		public FxRate() :base(){}

		public override void InitElements() {
			base.InitElements ();
			elements.Add(quotedCurrencyPair,1);
			elements.Add(rate,1);
		}
	}
}
