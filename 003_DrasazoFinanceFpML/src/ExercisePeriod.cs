/*
 * Exercise period made of an earliest-exercise tenor, added with 1, and an exercise frequency,
 * added with 0, plus an id attribute. EarlyTerminationProvision builds it through the named
 * constructor as optionalEarlyTerminationParameters.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class ExercisePeriod : FpMLElement
    {
    public Interval earliestExerciseDateTenor=new Interval("earliestExerciseDateTenor");
    public Interval exerciseFrequency=new Interval("exerciseFrequency");
    public ExercisePeriod()
    {
    }
    
    public ExercisePeriod(string name)
        : base(name)
    {
    }
    
    public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
            elements.Add(earliestExerciseDateTenor,1);
            elements.Add(exerciseFrequency,0);
        }
    }
}
