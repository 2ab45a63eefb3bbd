/*
 * Models an average-rate FX option as an ordered set of children. The order is party references,
 * expiry, exercise style, premium, value date, amounts, strike, spot rate, payout settings, rate
 * sources and fixing time. These are followed by a choice between an observation schedule and
 * observation dates, then by observed rates. The base children come first because InitElements
 * calls the base before adding these.
 */
namespace Drasazo.Finance.FpML {
	public class FxAverageRateOption : Product {
		public Reference buyerPartyReference = new Reference("buyerPartyReference");
		public Reference sellerPartyReference = new Reference("sellerPartyReference");
		public ExpiryDateTime expiryDateTime = new ExpiryDateTime();
		public FpMLEnum exerciseStyle = new FpMLEnum("exerciseStyle", typeof(ExerciseStyleEnum));
		public FxOptionPremium fxOptionPremium = new FxOptionPremium();
		public FpMLDate valueDate = new FpMLDate("valueDate");
		public Money putCurrencyAmount = new Money("putCurrencyAmount");
		public Money callCurrencyAmount = new Money("callCurrencyAmount");
		public FxStrikePrice fxStrikePrice = new FxStrikePrice();
		public FpMLDecimal spotRate = new FpMLDecimal("spotRate");
		public Currency payoutCurrency = new Currency("payoutCurrency");
		public FpMLEnum averageRateQuoteBasis = new FpMLEnum("averageRateQuoteBasis", typeof(StrikeQuoteBasisEnum));
		public FpMLNonNegativeInt precision = new FpMLNonNegativeInt("precision");
		public FpMLString payoutFormula = new FpMLString("payoutFormula");
		public InformationSource primaryRateSource = new InformationSource("primaryRateSource");
		public InformationSource secondaryRateSource = new InformationSource ("secondaryRateSource");
		public BusinessCenterTime fixingTime = new BusinessCenterTime("fixingTime");

		/// <summary>
		/// These two are not registered directly; they are the alternatives placed in
		/// choiceRateObservation.
		/// </summary>
		public FxAverageRateObservationSchedule averageRateObservationSchedule = new FxAverageRateObservationSchedule("averageRateObservationSchedule");
		public FxAverageRateObservationDates averageRateObservationDates = new FxAverageRateObservationDates("averageRateObservationDate");
		public ObservedRates observedRates = new ObservedRates();

		public FxAverageRateOption() :  base(){}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(buyerPartyReference,1);
			elements.Add(sellerPartyReference,1);
			elements.Add(expiryDateTime, 1);
			elements.Add(exerciseStyle, 1);
			// Six of the nineteen entries get flag 0: the premium, spotRate, precision,
			// payoutFormula, secondaryRateSource and observedRates. The rest, including the
			// choice, get 1.
			elements.Add(fxOptionPremium, 0);
			elements.Add(valueDate,1);
			elements.Add(putCurrencyAmount, 1);
			elements.Add(callCurrencyAmount, 1);
			elements.Add(fxStrikePrice, 1);
			elements.Add(spotRate, 0);
			elements.Add(payoutCurrency, 1);
			elements.Add(averageRateQuoteBasis, 1);
			elements.Add(precision,0);
			elements.Add(payoutFormula, 0);
			elements.Add(primaryRateSource,1);
			elements.Add(secondaryRateSource,0);
			elements.Add(fixingTime,1);

			// The choice is filled before it is registered, so it sits between fixingTime and
			// observedRates.
			choiceRateObservation.Add(averageRateObservationSchedule);
			choiceRateObservation.Add(averageRateObservationDates);

			elements.Add(choiceRateObservation,1);
			elements.Add(observedRates,0);
		}
		/// <summary>
		/// Declared last, but its initializer runs with the other fields before any constructor, so
		/// it already exists when InitElements uses it.
		/// </summary>
		protected FpMLChoice choiceRateObservation = new FpMLChoice("choiceRateObservation");
	}
}
