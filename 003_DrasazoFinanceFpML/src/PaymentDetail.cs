/*
 * Models a payment detail as a choice, registered with count 0, of an adjustable or an adjusted
 * payment date. That is followed by either a payment rule with an amount, or an amount alone.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PaymentDetail.
	/// </summary>
	public class PaymentDetail : FpMLElement
	{
		protected FpMLChoice choicePaymentDate = new FpMLChoice("choicePaymentDate");
		public AdjustableDate2 adjustablePaymentDate = new AdjustableDate2("adjustablePaymentDate");
		public FpMLDate adjustedPaymentDate = new FpMLDate("adjustedPaymentDate");

		protected FpMLChoice choiceAmount = new FpMLChoice("choiceAmount");
		protected FpMLGroup groupAmount = new FpMLGroup("groupAmount");
		public PaymentRule paymentRule = new PaymentRule();
		public Money paymentAmount = new Money("paymentAmount");

		public PaymentDetail()
		{
		}

		public override void InitElements()
		{
			base.InitElements();	
			choicePaymentDate.Add(adjustablePaymentDate);
			choicePaymentDate.Add(adjustedPaymentDate);
			elements.Add(choicePaymentDate, 0);

			groupAmount.Add(paymentRule);
			groupAmount.Add(paymentAmount);

			choiceAmount.Add(groupAmount);
			// The same paymentAmount instance sits in both the group and the choice, so both
			// branches share its data.
			choiceAmount.Add(paymentAmount);

			elements.Add(choiceAmount);
		}
	}
}
