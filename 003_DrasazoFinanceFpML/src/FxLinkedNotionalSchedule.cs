/*
 * Describes an FX-linked notional schedule with these children in order: a required reference to
 * the constant notional schedule, an optional initial value, then the required varying currency,
 * fixing date offset, spot rate source and interim exchange payment date offset. No validation
 * beyond the base is added.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class FxLinkedNotionalSchedule:FpMLElement
	{
		public Reference constantNotionalScheduleReference = new Reference("constantNotionalScheduleReference");
		public FpMLDecimal initialValue = new FpMLDecimal("initialValue");
		public FpMLString varyingNotionalCurrency = new FpMLString("varyingNotionalCurrency");
		public RelativeDateOffset varyingNotionalFixingDates = new RelativeDateOffset("varyingNotionalFixingDates");
		public FxSpotRateSource fxSpotRateSource = new FxSpotRateSource();
		public RelativeDateOffset varyingNotionalInterimExchangePaymentDates = new RelativeDateOffset("varyingNotionalInterimExchangePaymentDates");

		public FxLinkedNotionalSchedule():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(constantNotionalScheduleReference, 1);
			elements.Add(initialValue, 0);
			elements.Add(varyingNotionalCurrency, 1);
			elements.Add(varyingNotionalFixingDates, 1);
			elements.Add(fxSpotRateSource, 1);
			elements.Add(varyingNotionalInterimExchangePaymentDates, 1);
		}
	}
}
