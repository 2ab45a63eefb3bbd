/*
 * Groups the settings for reset dates: a reference to calculation period dates, an optional
 * relative-to setting, an initial fixing date and a cut-off offset, plus fixing dates, reset
 * frequency and business day adjustments. InitElements declares an id and registers these seven
 * children in that order. The class adds no validation rules of its own.
 */
namespace Drasazo.Finance.FpML
{
    public class ResetDates : FpMLElement
    {
        public Reference calculationPeriodDatesReference = new Reference("calculationPeriodDatesReference");
        public FpMLEnum resetRelativeTo = new FpMLEnum("resetRelativeTo", typeof(ResetRelativeToEnum));
        public RelativeDateOffset initialFixingDate = new RelativeDateOffset("initialFixingDate");
        public RelativeDateOffset fixingDates = new RelativeDateOffset("fixingDates");
        public Offset rateCutOffDaysOffset = new Offset("rateCutOffDaysOffset");
        public ResetFrequency resetFrequency = new ResetFrequency("resetFrequency");
        public BusinessDayAdjustments resetDatesAdjustments = new BusinessDayAdjustments("resetDatesAdjustments");


        public ResetDates() : base() { }

        public override void InitElements()
        {
            base.InitElements();

            attributes.Add("id");
            elements.Add(calculationPeriodDatesReference, 1);
            elements.Add(resetRelativeTo, 0);
            elements.Add(initialFixingDate, 0);
            elements.Add(fixingDates, 1);
            elements.Add(rateCutOffDaysOffset, 0);
            elements.Add(resetFrequency, 1);
            elements.Add(resetDatesAdjustments, 1);
        }
    }
}
