/*
 * Exercise procedure as a choice between manual and automatic exercise, followed by a
 * followUpConfirmation boolean. Both the choice and the boolean are registered with argument 1.
 */
namespace Drasazo.Finance.FpML
{
    public class ExerciseProcedure : FpMLElement
    {
        public ExerciseProcedure()
        {
        }

        protected FpMLChoice choiceExerciseType = new FpMLChoice("choiceExerciseType");
        public ManualExercise manualExercise = new ManualExercise();
        public AutomaticExercise automaticExercise = new AutomaticExercise();
        public FpMLBool followUpConfirmation = new FpMLBool("followUpConfirmation");

        public override void InitElements()
        {
            base.InitElements();
            choiceExerciseType.Add(manualExercise);
            choiceExerciseType.Add(automaticExercise);
            elements.Add(choiceExerciseType, 1);
            elements.Add(followUpConfirmation, 1);
        }

    }
}
