/*
 * Describes non-deliverable settlement terms: a required reference currency, FX fixing date and
 * settlement rate option, registered in that order with no extra validation.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class NonDeliverableSettlement:FpMLElement
	{
		public Currency referenceCurrency = new Currency("referenceCurrency");
		public FxFixingDate fxFixingDate = new FxFixingDate();
		public SettlementRateOption settlementRateOption = new SettlementRateOption();

		public NonDeliverableSettlement():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(referenceCurrency, 1);
			elements.Add(fxFixingDate, 1);
			elements.Add(settlementRateOption, 1);
		}
	}
}
