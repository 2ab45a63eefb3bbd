/*
 * Extends ReturnSwapAmount with two optional dates, a cash settlement payment date and an
 * observation start date built on StartingDate, appended after the base registrations. The name
 * constructor forwards the tag, as VarianceLeg does for equityAmount.
 */
namespace Drasazo.Finance.FpML
{
	// VarianceAmount

    public class VarianceAmount : ReturnSwapAmount
	{
		public VarianceAmount()
			{
			}

   		public VarianceAmount (string name) : base (name) {}

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(cashSettlementPaymentDate, 0);
            elements.Add(observationStartDate, 0);
        }
		public AdjustableOrRelativeDate cashSettlementPaymentDate = new AdjustableOrRelativeDate("cashSettlementPaymentDate");//:
		public StartingDate observationStartDate = new StartingDate("observationStartDate");//:
	}
}
