/*
 * Describes a trigger by its touch condition, quoted currency pair, trigger rate and information
 * sources, plus an observation start date and end date.
 */
namespace Drasazo.Finance.FpML {
	public class FxAmericanTrigger: FpMLElement {
		public FpMLEnum touchCondition = new FpMLEnum("touchCondition", typeof(TouchConditionEnum));
		public QuotedCurrencyPair quotedCurrencyPair = new QuotedCurrencyPair();
		public FpMLDecimal triggerRate = new FpMLDecimal("triggerRate");
		public InformationSources informationSources = new InformationSources();
		public FpMLDate observationStartDate = new FpMLDate("observationStartDate");
		public FpMLDate observationEndDate = new FpMLDate("observationEndDate");

		/// <summary>
		/// The first four children are registered with flag 1 and the two observation dates with
		/// flag 0, in the order of these calls.
		/// </summary>
		public override void InitElements() {
			base.InitElements ();
			elements.Add(touchCondition,1);
			elements.Add(quotedCurrencyPair,1);
			elements.Add(triggerRate,1);
			elements.Add(informationSources,1);
			elements.Add(observationStartDate,0);
			elements.Add(observationEndDate,0);
		}
		public FxAmericanTrigger() : base() {}
	}
}
