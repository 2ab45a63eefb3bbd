/*
 * Extends an interval with a roll convention, which InitElements appends after the interval's own
 * elements with argument 1.
 */
namespace Drasazo.Finance.FpML
{
    public class CalculationPeriodFrequency : Interval
    {
        public CalculationPeriodFrequency()
            : base()
        { }

        public CalculationPeriodFrequency(string name)
            : base(name)
        { }

        public FpMLEnum rollConvention = new FpMLEnum("rollConvention", typeof(RollConventionEnum));


        public override void InitElements()
        {
            base.InitElements();
            elements.Add(rollConvention, 1);
        }


    }
}
