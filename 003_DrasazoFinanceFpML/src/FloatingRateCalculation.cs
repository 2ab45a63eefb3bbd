/*
 * Appends an initial rate, final rate rounding, averaging method and negative rate treatment after
 * the inherited floating rate elements, each with argument 0. FloatingRate.htmlChildren skips only
 * the index and tenor, so its loop renders these four.
 */
namespace Drasazo.Finance.FpML
{
    public class FloatingRateCalculation : FloatingRate
    {
        public FloatingRateCalculation()
            : base()
        { }

        public FloatingRateCalculation(string name)
            : base(name)
        { }

        public FpMLDecimal initialRate = new FpMLDecimal("initialRate");
        public Rounding finalRateRounding = new Rounding("finalRateRounding");
        public FpMLEnum	averagingMethod	= new FpMLEnum ("averagingMethod", typeof (AveragingMethodEnum));
        public FpMLEnum	negativeInterestRateTreatment = new FpMLEnum("negativeInterestRateTreatment", typeof(NegativeInterestRateTreatmentEnum));

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(initialRate, 0);
            elements.Add(finalRateRounding, 0);
            elements.Add(averagingMethod, 0);
            elements.Add(negativeInterestRateTreatment, 0);
        }
    }
}
