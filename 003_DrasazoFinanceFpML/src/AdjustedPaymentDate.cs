/*
 * Pairs an adjusted payment date with a payment amount, registering both with 1 where optional
 * children elsewhere use 0.
 */
namespace Drasazo.Finance.FpML
{
	// AdjustedPaymentDate

    public class AdjustedPaymentDate : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(adjustedPaymentDate, 1);
            elements.Add(paymentAmount, 1);
        }
        public FpMLDate adjustedPaymentDate = new FpMLDate("adjustedPaymentDate");
        public Money paymentAmount = new Money("paymentAmount");

        public AdjustedPaymentDate()
        {
        }
	}
}
