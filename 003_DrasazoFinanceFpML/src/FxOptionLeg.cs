/*
 * Models one FX option leg as eleven children in a fixed order: party references, expiry, exercise
 * style, premiums, value date, cash settlement terms, put and call amounts, strike and quotation
 * details. The barrier option calls this InitElements first and appends its own children after
 * these.
 */
namespace Drasazo.Finance.FpML {
	public class FxOptionLeg : Product {
		public Reference buyerPartyReference = new Reference("buyerPartyReference");
		public Reference sellerPartyReference = new Reference("sellerPartyReference");
		public ExpiryDateTime expiryDateTime = new ExpiryDateTime();
		public FpMLEnum exerciseStyle = new FpMLEnum("exerciseStyle", typeof(ExerciseStyleEnum));
		public FxOptionPremiums fxOptionPremiums = new FxOptionPremiums();
		public FpMLDate valueDate = new FpMLDate("valueDate");
		public FxCashSettlement cashSettlementTerms = new FxCashSettlement("cashSettlementTerms");
		public Money putCurrencyAmount = new Money("putCurrencyAmount");
		public Money callCurrencyAmount = new Money("callCurrencyAmount");
		public FxStrikePrice fxStrikePrice = new FxStrikePrice();
		public QuotedAs quotedAs = new QuotedAs();
	
		public FxOptionLeg() : base() {}
		public FxOptionLeg(string name) : base(name){}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(buyerPartyReference,1);
			elements.Add(sellerPartyReference,1);
			elements.Add(expiryDateTime, 1);
			elements.Add(exerciseStyle, 1);
			// Premiums, cash settlement terms and quotedAs get flag 0, and the other eight get 1.
			elements.Add(fxOptionPremiums, 0);
			elements.Add(valueDate,1);
			elements.Add(cashSettlementTerms,0);
			elements.Add(putCurrencyAmount, 1);
			elements.Add(callCurrencyAmount, 1);
			elements.Add(fxStrikePrice, 1);
			elements.Add(quotedAs, 0);
		}
	}
}
