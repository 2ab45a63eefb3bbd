/*
 * Identifies the notifying side by party reference: the buyer reference is required and the seller
 * reference is optional.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class NotifyingParty : FpMLElement {

	public Reference	buyerPartyReference = new Reference("buyerPartyReference");
	public Reference	sellerPartyReference = new Reference("sellerPartyReference");


	// Methods
	public override void InitElements()
	{
		base.InitElements();

		elements.Add(buyerPartyReference,1);
		elements.Add(sellerPartyReference,0);
	}

};
}  // End of namespace
