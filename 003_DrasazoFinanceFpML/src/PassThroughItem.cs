/*
 * One pass-through entry: payer, receiver and underlyer references followed by a
 * passThroughPercentage decimal, all four added to elements with the value 1, in this order.
 */
namespace Drasazo.Finance.FpML
{public class PassThroughItem : FpMLElement{
	public Reference		payerPartyReference	= new Reference					("payerPartyReference");
	public Reference		receiverPartyReference	= new Reference					("receiverPartyReference");
	public Reference		underlyerReference	= new Reference					("underlyerReference");
	public FpMLDecimal		passThroughPercentage	= new FpMLDecimal				("passThroughPercentage");	
	
	public override void InitElements()
	{
		base.InitElements();		
		elements.Add( payerPartyReference, 1 );
		elements.Add( receiverPartyReference, 1 );
		elements.Add( underlyerReference, 1 );
		elements.Add( passThroughPercentage, 1 );
	}}
}
