/*
 * Describes a trigger by its condition, quoted currency pair, trigger rate and a single
 * information source, all four registered with flag 1 in that order.
 */
namespace Drasazo.Finance.FpML {
	public class FxEuropeanTrigger: FpMLElement {
		public FpMLEnum triggerCondition = new FpMLEnum("triggerCondition", typeof(TriggerConditionEnum));
		public QuotedCurrencyPair quotedCurrencyPair = new QuotedCurrencyPair();
		public FpMLDecimal triggerRate = new FpMLDecimal("triggerRate");
		public InformationSource informationSource = new InformationSource();

		public override void InitElements() {
			base.InitElements ();
			elements.Add(triggerCondition,1);
			elements.Add(quotedCurrencyPair,1);
			elements.Add(triggerRate,1);
			elements.Add(informationSource,1);
		}
		public FxEuropeanTrigger() : base() {}
	}
}
