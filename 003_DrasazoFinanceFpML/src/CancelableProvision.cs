/*
 * Holds a cancelable provision's buyer and seller party references, its exercise choice, exercise
 * notice, follow-up confirmation flag and adjusted cancellation dates. They are added after the
 * base InitElements call: exerciseNotice and cancelableProvisionAdjustedDates with 0, the others
 * with 1.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CancelableProvision : FpMLElement
    {
    public Reference buyerPartyReference=new Reference("buyerPartyReference");
    public Reference sellerPartyReference=new Reference("sellerPartyReference");
    public ChoiceExercise exercise=new ChoiceExercise();
    public ExerciseNotice exerciseNotice=new ExerciseNotice();
    public FpMLBool followUpConfirmation=new FpMLBool("followUpConfirmation");
    public CancelableProvisionAdjustedDates cancelableProvisionAdjustedDates=new CancelableProvisionAdjustedDates();
    public CancelableProvision()
    {
    }
    public override void InitElements()
        {
            base.InitElements();
            elements.Add(buyerPartyReference,1);
            elements.Add(sellerPartyReference,1);
            elements.Add(exercise,1);
            elements.Add(exerciseNotice,0);
            elements.Add(followUpConfirmation, 1);
            elements.Add(cancelableProvisionAdjustedDates,0);
        }
    }
}
