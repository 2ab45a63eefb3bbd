/*
 * Models an independent amount as payer and receiver party references, followed by a list of
 * payment details.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for IndependentAmount.
	/// </summary>
	public class IndependentAmount : FpMLElement
	{

		public Reference payerPartyReference = new Reference("payerPartyReference");
		public Reference receiverPartyReference = new Reference("receiverPartyReference");
		public PaymentDetails paymentDetails = new PaymentDetails();


		public IndependentAmount()
		{

		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(payerPartyReference, 1);
			elements.Add(receiverPartyReference, 1);
			// paymentDetails is registered without the count that the two references pass.
			elements.Add(paymentDetails);
		}
	}
}
