/*
 * Models a notional as a step schedule registered with flag 1 plus step parameters registered with
 * flag 0. Both are created by field initializers and registered with the element list by
 * InitElements, which also declares an id attribute.
 */
namespace Drasazo.Finance.FpML
{
    public class Notional : FpMLElement
    {
        public AmountSchedule notionalStepSchedule = new AmountSchedule("notionalStepSchedule");
        public NotionalStepRule notionalStepParameters = new NotionalStepRule("notionalStepParameters");

        public Notional() { }
        public Notional(string name) : base(name) { }

        public override void InitElements()
        {
            base.InitElements();

            attributes.Add("id");

            elements.Add(notionalStepSchedule, 1);
            elements.Add(notionalStepParameters, 0);

        }
    }
}
