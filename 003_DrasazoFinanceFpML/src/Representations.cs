/*
 * Four boolean representation flags added to elements in this order; indexDisclaimer is added with
 * 0 and the other three with 1.
 */
namespace Drasazo.Finance.FpML
{
public class Representations : FpMLElement{
	public FpMLBool		nonReliance	= new FpMLBool					("nonReliance");	
	public FpMLBool		agreementsRegardingHedging	= new FpMLBool					("agreementsRegardingHedging");	
	public FpMLBool		indexDisclaimer	= new FpMLBool					("indexDisclaimer");	
	public FpMLBool		additionalAcknowledgements	= new FpMLBool					("additionalAcknowledgements");	
	
	public override void InitElements()
	{
		base.InitElements();		
		elements.Add( nonReliance, 1 );
		elements.Add( agreementsRegardingHedging, 1 );
		elements.Add( indexDisclaimer, 0 );
		elements.Add( additionalAcknowledgements, 1 );
	}}
}
