/*
 * A trigger level given as either an absolute level or a levelPercentage, grouped in one choice
 * that is added with 1.
 */
namespace Drasazo.Finance.FpML
{public class Trigger : FpMLElement{
	protected FpMLChoice	choiceLevel	= new FpMLChoice				("choiceLevel");
	public FpMLDecimal		level	= new FpMLDecimal				("level");	
	public FpMLDecimal		levelPercentage	= new FpMLDecimal				("levelPercentage");	
	
	public override void InitElements()
	{
		base.InitElements();
		choiceLevel.Add( level );
		choiceLevel.Add( levelPercentage );	
		
		elements.Add( choiceLevel, 1 );
	}}
}
