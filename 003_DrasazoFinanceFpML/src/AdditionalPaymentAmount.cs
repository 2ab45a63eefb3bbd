/*
 * Models an additional payment amount as a Money named paymentAmount plus a Formula, both
 * registered with flag 0.
 */
namespace Drasazo.Finance.FpML
{
	#region FpML Helper Documents

	public class AdditionalPaymentAmount : FpMLElement
	{
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(paymentAmount,0);
			elements.Add(formula,0);
		}
		public Money	 paymentAmount = new Money("paymentAmount");
		public Formula	formula		 = new Formula();
	}

	#endregion
}
