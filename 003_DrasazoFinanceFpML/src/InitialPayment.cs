/*
 * Describes one payment between a payer and a receiver, with optional payment dates and a required
 * amount.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class InitialPayment : FpMLElement {
	
	public Reference	payerPartyReference = new Reference("payerPartyReference");
	public Reference	receiverPartyReference = new Reference("receiverPartyReference");
	public FpMLDate		adjustablePaymentDate = new FpMLDate("adjustablePaymentDate");
	public FpMLDate		adjustedPaymentDate = new FpMLDate("adjustedPaymentDate");
	public Money		paymentAmount = new Money("paymentAmount");

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		// The payer and receiver references are both flagged as required.
		elements.Add(payerPartyReference,1);
		elements.Add(receiverPartyReference,1);
		elements.Add(adjustablePaymentDate,0);
		elements.Add(adjustedPaymentDate,0);
		elements.Add(paymentAmount,1);
	}

	public override bool Validate()
	{
		// Adds no rules of its own; all checking comes from the base validator.
		return base.Validate();
	}

};
}  // End of namespace
