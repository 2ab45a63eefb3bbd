/*
 * Holds what InterestLeg and ReturnLeg share: payer and receiver party references, a payment
 * frequency and a legIdentifier attribute. Subclasses call this InitElements first, so these
 * entries precede theirs.
 */
using Drasazo.Finance;

namespace Drasazo.Finance.FpML
{
	#region FpML Helper Documents
	public class ReturnSwapLeg : FpMLElement
	{
		public Reference	payerPartyReference		= new Reference("payerPartyReference");
		public Reference	receiverPartyReference	= new Reference("receiverPartyReference");
		public Interval		paymentFrequency		= new Interval("paymentFrequency");

		public ReturnSwapLeg()
		{
		}
		public ReturnSwapLeg(string name) : base(name)
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("legIdentifier");
			elements.Add(payerPartyReference	,1);
			elements.Add(receiverPartyReference	,1);
			elements.Add(paymentFrequency		,0);
		}
	}
	#endregion
}
