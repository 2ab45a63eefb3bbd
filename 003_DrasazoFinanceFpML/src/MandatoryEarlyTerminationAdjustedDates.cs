/*
 * Holds the three required adjusted dates of a mandatory early termination. It checks rule ird-44,
 * which requires them in order: early termination, then cash settlement valuation, then cash
 * settlement payment.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class MandatoryEarlyTerminationAdjustedDates:FpMLElement
	{
		public FpMLDate adjustedEarlyTerminationDate = new FpMLDate("adjustedEarlyTerminationDate");
		public FpMLDate adjustedCashSettlementValuationDate = new FpMLDate("adjustedCashSettlementValuationDate");
		public FpMLDate adjustedCashSettlementPaymentDate = new FpMLDate("adjustedCashSettlementPaymentDate");

		public MandatoryEarlyTerminationAdjustedDates():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(adjustedEarlyTerminationDate, 1);
			elements.Add(adjustedCashSettlementValuationDate, 1);
			elements.Add(adjustedCashSettlementPaymentDate, 1);
		}

		public override bool Validate() 
		{
			if (!hasData) 
			{
				// With no data the rule is skipped and nothing is recorded.
				return true;
			}
			bool should = true;
			bool result = true;
			string message = "";
			string ruleNo = "";
			// Both comparisons must hold, equal dates are allowed, and & evaluates both even when
			// the first fails. For example, valuation two days after termination with payment on
			// the valuation day passes, while payment one day before valuation fails.
			if (adjustedEarlyTerminationDate <= adjustedCashSettlementValuationDate &
				adjustedCashSettlementValuationDate <= adjustedCashSettlementPaymentDate) 
			{
				result = true;
				message = "adjustedEarlyTerminationDate("+adjustedEarlyTerminationDate.innerText+
					") <= adjustedCashSettlementValuationDate("+adjustedCashSettlementValuationDate.innerText+
					") <= adjustedCashSettlementPaymentDate <= adjustedCashSettlementValuationDate <= "+
					"adjustedCashSettlementPaymentDate ("+adjustedCashSettlementPaymentDate.innerText+")";
			} 
			else 
			{
				result = false;
				message = "Not adjustedEarlyTerminationDate("+adjustedEarlyTerminationDate.innerText+
					") <= adjustedCashSettlementValuationDate("+adjustedCashSettlementValuationDate.innerText+
					") <= adjustedCashSettlementPaymentDate <= adjustedCashSettlementValuationDate <= "+
					"adjustedCashSettlementPaymentDate ("+adjustedCashSettlementPaymentDate.innerText+")";
			}
			ruleNo = "ird-44";
			ValidateResult(ruleNo, result, message);
			should &= result;
			message = "";
			// Base validation still runs after a failure because & does not short-circuit.
			return should & base.Validate();
		}
	}
}
