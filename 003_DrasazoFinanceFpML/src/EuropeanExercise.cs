/*
 * European exercise terms appended after the inherited exercise elements. Expiration date,
 * earliest exercise time and expiration time get argument 1. Relevant underlying date, partial
 * exercise and exercise fee get argument 0.
 */
namespace Drasazo.Finance.FpML
{
    public class EuropeanExercise : Exercise
    {
        public AdjustableOrRelativeDate expirationDate = new AdjustableOrRelativeDate("expirationDate");
        public AdjustableOrRelativeDates relevantUnderlyingDate = new AdjustableOrRelativeDates("relevantUnderlyingDate");
        public BusinessCenterTime earliestExerciseTime = new BusinessCenterTime("earliestExerciseTime");
        public BusinessCenterTime expirationTime = new BusinessCenterTime("expirationTime");
        public PartialExercise partialExercise = new PartialExercise();
        public ExerciseFee exerciseFee = new ExerciseFee();

        public EuropeanExercise()
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(expirationDate, 1);
            elements.Add(relevantUnderlyingDate, 0);
            elements.Add(earliestExerciseTime, 1);
            elements.Add(expirationTime, 1);
            elements.Add(partialExercise, 0);
            elements.Add(exerciseFee, 0);
        }

    }
}
