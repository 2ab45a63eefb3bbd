/*
 * Models an extendible provision as child elements registered with the base in a fixed order. The
 * buyer and seller references, the exercise and the follow-up confirmation flag are required,
 * while the exercise notice and the adjusted dates are optional. No validation is added beyond
 * what the base provides.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class ExtendibleProvision:FpMLElement
	{
		public Reference buyerPartyReference = new Reference("buyerPartyReference");
		public Reference sellerPartyReference = new Reference("sellerPartyReference");
		public ChoiceExercise exercise = new ChoiceExercise("exercise");
		public ExerciseNotice exerciseNotice = new ExerciseNotice();
		public FpMLBool followUpConfirmation = new FpMLBool("followUpConfirmation");
		public ExtendibleProvisionAdjustedDates extendibleProvisionAdjustedDates = new ExtendibleProvisionAdjustedDates();

		public ExtendibleProvision():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			// The number after each element is its minimum occurrence: 1 for required, 0 for optional.
			elements.Add(buyerPartyReference, 1);
			elements.Add(sellerPartyReference, 1);
			elements.Add(exercise, 1);
			elements.Add(exerciseNotice, 0);
			elements.Add(followUpConfirmation, 1);
			elements.Add(extendibleProvisionAdjustedDates, 0);
		}
	}
}
