/*
 * Describes a fixed amount calculation in which only fixedRate is registered with 1. The
 * calculation amount and day count fraction are registered with 0.
 */
namespace Drasazo.Finance.FpML
{
	// FixedAmountCalculation

    public class FixedAmountCalculation : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(calculationAmount, 0);//@
            elements.Add(fixedRate, 1);//@
            elements.Add(dayCountFraction, 0);//@
        }

        public Money calculationAmount = new Money("calculationAmount");//:
        public FpMLDecimal fixedRate = new FpMLDecimal("fixedRate");//:
        public DayCountFraction dayCountFraction = new DayCountFraction();//:
	}
}
