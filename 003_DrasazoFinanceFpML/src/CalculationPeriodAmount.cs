/*
 * Holds the amount for calculation periods as one choice group, either a full calculation or a
 * knownAmountSchedule, placed in elements with the value 1.
 */
namespace Drasazo.Finance.FpML
{
public class CalculationPeriodAmount : FpMLElement{	protected		FpMLChoice	choiceAmountType	= new FpMLChoice				("choiceAmountType");	
	public			Calculation	calculation	= new Calculation				();
	public			AmountSchedule	knownAmountSchedule	= new AmountSchedule			("knownAmountSchedule");	
	public CalculationPeriodAmount() : base()
	{
	}
	public override void InitElements()
	{
		base.InitElements();
		choiceAmountType.Add( calculation );
		choiceAmountType.Add( knownAmountSchedule );
		elements.Add( choiceAmountType, 1 );
	}}
}
