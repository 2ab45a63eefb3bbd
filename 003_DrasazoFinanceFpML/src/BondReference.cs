/*
 * Describes a bond reference as its nested bond plus two boolean flags, conditionPrecedentBond and
 * discrepancyClause, each added to elements with the value 1, in that order.
 */
namespace Drasazo.Finance.FpML
{public class BondReference : FpMLElement{
	public Bond				bond = new Bond();
	public FpMLBool			conditionPrecedentBond	= new FpMLBool					("conditionPrecedentBond");	
	public FpMLBool			discrepancyClause	= new FpMLBool					("discrepancyClause");	
	
	public override void InitElements()
	{
		base.InitElements();		
		elements.Add( bond, 1 );
		elements.Add( conditionPrecedentBond, 1 );
		elements.Add( discrepancyClause, 1 );
	}}
}
