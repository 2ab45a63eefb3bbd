/*
 * Models a mandatory early termination with a required date, calculation agent and cash
 * settlement, plus optional adjusted dates. It checks rule ird-27 before the base validation.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class MandatoryEarlyTermination:FpMLElement
	{
		public AdjustableDate mandatoryEarlyTerminationDate = new AdjustableDate("mandatoryEarlyTerminationDate");
		public CalculationAgent calculationAgent = new CalculationAgent();
		public CashSettlement cashSettlement = new CashSettlement();
		public MandatoryEarlyTerminationAdjustedDates mandatoryEarlyTerminationAdjustedDates = new MandatoryEarlyTerminationAdjustedDates();

		public MandatoryEarlyTermination():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(mandatoryEarlyTerminationDate, 1);
			elements.Add(calculationAgent, 1);
			elements.Add(cashSettlement, 1);
			elements.Add(mandatoryEarlyTerminationAdjustedDates, 0);
		}

		public override bool Validate() 
		{
			if (!hasData) 
			{
				return true;
			}
			bool should = true;
			bool result = true;
			string message = "";
			string ruleNo = "";
			ruleNo = "ird-27";
			// ird-27 requires the cash settlement to carry no payment date here: a present date
			// fails the rule and an absent one passes.
			if (cashSettlement.cashSettlementPaymentDate.hasData) 
			{
				result = false;
				message = "cashSettlementPaymentDate in MandatoryEarlyTermination cannot has data";
			} 
			else 
			{
				result = true;
				message = "cashSettlementPaymentDate has no data";
			}
			ValidateResult(ruleNo, result, message);
			should &= result;
			message = "";
			ruleNo = "ird-28";
			should &= result;
			message = "";
			// An empty element has already returned true without recording ird-27. Here & keeps
			// base validation running after a failure.
			return should & base.Validate();
		}
	}
}
