/*
 * Holds one barrier: its type, quoted currency pair, trigger rate, information sources and
 * observation window. Unlike the American trigger, the leading type field gets flag 0, while the
 * pair, rate and sources get flag 1.
 */
namespace Drasazo.Finance.FpML {
	public class FxBarrier :  FpMLElement {
		public FpMLEnum fxBarrierType = new FpMLEnum("fxBarrierType", typeof(FxBarrierTypeEnum));
		public QuotedCurrencyPair quotedCurrencyPair = new QuotedCurrencyPair();
		public FpMLDecimal triggerRate = new FpMLDecimal("triggerRate");
		public InformationSources informationSources = new InformationSources();
		public FpMLDate observationStartDate = new FpMLDate("observationStartDate");
		public FpMLDate observationEndDate = new FpMLDate("observationEndDate");

		public override void InitElements() {
			base.InitElements ();
			elements.Add(fxBarrierType,0);
			elements.Add(quotedCurrencyPair,1);
			elements.Add(triggerRate,1);
			elements.Add(informationSources,1);
			elements.Add(observationStartDate,0);
			elements.Add(observationEndDate,0);
		}
		public FxBarrier() : base() {}
	}
}
