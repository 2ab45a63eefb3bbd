/*
 * Registers a payment date and a money amount, both flagged 1, then an accrued-interest amount
 * flagged 0. Dividend and coupon payments reuse this type under their own tags.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PendingPayment.
	/// </summary>
	public class PendingPayment:FpMLElement
	{
		public PendingPayment(){}
		public PendingPayment(string name): base(name){}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(paymentDate,1);
			elements.Add(amount,1);
			elements.Add(accruedInterest,0);
		}
		public FpMLDate		paymentDate		= new FpMLDate("paymentDate");
		public Money		amount			= new Money("amount");
		public Money		accruedInterest	= new Money("accruedInterest");
	}
}
