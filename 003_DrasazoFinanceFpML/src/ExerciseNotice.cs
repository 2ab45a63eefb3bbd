/*
 * Identifies who receives exercise notice: a party reference and a business centre with argument
 * 1, and an exercise notice party reference with argument 0.
 */
namespace Drasazo.Finance.FpML
{
    public class ExerciseNotice : FpMLElement
    {
        public Reference partyReference = new Reference("partyReference");
        public Reference exerciseNoticePartyReference = new Reference("exerciseNoticePartyReference");
        public BusinessCenter businessCenter = new BusinessCenter();
        public ExerciseNotice()
            :base()
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(partyReference, 1);
            elements.Add(exerciseNoticePartyReference, 0);
            elements.Add(businessCenter, 1);
        }


    }

}
