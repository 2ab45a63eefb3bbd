/*
 * Models a digital FX option as party references, expiry, premiums, value date, quoted currency
 * pair and spot rate. These are followed by a choice between European and American trigger lists,
 * and then by the trigger payout.
 */
namespace Drasazo.Finance.FpML {
	public class FxDigitalOption : Product {
		public Reference buyerPartyReference = new Reference("buyerPartyReference");
		public Reference sellerPartyReference = new Reference("sellerPartyReference");
		public ExpiryDateTime expiryDateTime = new ExpiryDateTime();
		public FxOptionPremiums fxOptionPremiums = new FxOptionPremiums();
		public FpMLDate valueDate = new FpMLDate("valueDate");
		public QuotedCurrencyPair quotedCurrencyPair = new QuotedCurrencyPair();
		public FpMLDecimal spotRate = new FpMLDecimal("spotRate");
		/// <summary>
		/// Unlike the public fields around it, this one is protected. It holds the two trigger
		/// lists as alternatives and is registered in their place.
		/// </summary>
		protected FpMLChoice choiceTrigger = new FpMLChoice("choiceTrigger");
		public FxEuropeanTriggers fxEuropeanTriggers = new FxEuropeanTriggers();
		public FxAmericanTriggers fxAmericanTriggers = new FxAmericanTriggers();
		public FxOptionPayout triggerPayout = new FxOptionPayout("triggerPayout");
	
		public FxDigitalOption() : base() {}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(buyerPartyReference,1);
			elements.Add(sellerPartyReference,1);
			elements.Add(expiryDateTime, 1);
			elements.Add(fxOptionPremiums, 0);
			elements.Add(valueDate,1);
			elements.Add(quotedCurrencyPair,1);
			elements.Add(spotRate,0);

			// Filling the choice before registering it keeps it between spotRate and
			// triggerPayout.
			choiceTrigger.Add(fxEuropeanTriggers);
			choiceTrigger.Add(fxAmericanTriggers);
			elements.Add(choiceTrigger, 1);

			elements.Add(triggerPayout,1);
		}
	}
}
