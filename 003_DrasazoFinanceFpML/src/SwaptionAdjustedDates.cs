/*
 * Wraps exercise events as its only child, registered without a flag argument.
 */
namespace Drasazo.Finance.FpML
{
    public class SwaptionAdjustedDates : FpMLElement
    {
        public ExerciseEvents exerciseEvents = new ExerciseEvents();

        public SwaptionAdjustedDates() : base() { }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(exerciseEvents);
        }
    }
}
