/*
 * One payment with a required adjustable date, an optional adjusted date and a required fixed
 * amount.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class SinglePayment : FpMLElement {

	public FpMLDate		adjustablePaymentDate = new FpMLDate("adjustablePaymentDate");
	public FpMLDate		adjustedPaymentDate = new FpMLDate("adjustedPaymentDate");
	public Money		fixedAmount = new Money("fixedAmount");

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		// Unlike InitialPayment, the adjustable date is required here and no parties are named.
		elements.Add(adjustablePaymentDate,1);
		elements.Add(adjustedPaymentDate,0);//0..1
		elements.Add(fixedAmount,1);
	}

}
}  // End of namespace
