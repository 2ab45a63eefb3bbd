/*
 * Wraps early termination events as its single child, registered in InitElements with flag 1 and
 * no attributes.
 */
namespace Drasazo.Finance.FpML
{
    public class OptionalEarlyTerminationAdjustedDates : FpMLElement
    {
        public EarlyTerminationEvents earlyTerminationEvents = new EarlyTerminationEvents();


        public OptionalEarlyTerminationAdjustedDates() : base() { }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(earlyTerminationEvents, 1);


        }

    }
}
