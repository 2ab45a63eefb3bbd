/*
 * Describes how a notional steps over time: a reference to calculation period dates, a step
 * frequency, first and last step dates, and one choice between a fixed step amount and a rate
 * group. InitElements fills that choice before registering it, so the alternatives sit inside the
 * choice rather than directly in elements.
 */
namespace Drasazo.Finance.FpML
{
    public class NotionalStepRule : FpMLElement
    {
        public Reference calculationPeriodDatesReference = new Reference("calculationPeriodDatesReference");
        public Interval stepFrequency = new Interval("stepFrequency");
        public FpMLDate firstNotionalStepDate = new FpMLDate("firstNotionalStepDate");
        public FpMLDate lastNotionalStepDate = new FpMLDate("lastNotionalStepDate");
        /// <summary>
        /// Holds the amount-or-rate alternatives as one unit. It is protected, so callers set the
        /// public branch fields directly instead of this container.
        /// </summary>
        protected FpMLChoice choiceNotionalStepType = new FpMLChoice("choiceNotionalStepType");
        public FpMLDecimal notionalStepAmount = new FpMLDecimal("notionalStepAmount");
        protected FpMLGroup groupStepRate = new FpMLGroup("groupStepRate");
        public FpMLDecimal notionalStepRate = new FpMLDecimal("notionalStepRate");
        public FpMLEnum stepRelativeTo = new FpMLEnum("stepRelativeTo", typeof(StepRelativeToEnum));



        public NotionalStepRule() { }
        public NotionalStepRule(string name) : base(name) { }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(calculationPeriodDatesReference, 1);
            elements.Add(stepFrequency, 1);
            elements.Add(firstNotionalStepDate, 1);
            elements.Add(lastNotionalStepDate, 1);
            // The alternatives are added to the choice first, and the whole choice is then
            // registered once with flag 1, after the four single fields.
            choiceNotionalStepType.Add(notionalStepAmount);
            // Rate and stepRelativeTo form one group, so a choice of the rate branch brings both
            // fields; stepRelativeTo may be left out.
            groupStepRate.Add(notionalStepRate,1);
            groupStepRate.Add(stepRelativeTo, 0);
            choiceNotionalStepType.Add(groupStepRate);
            elements.Add(choiceNotionalStepType, 1);

        }
    }
}
