/*
 * Describes one cancellation event: an id attribute plus an adjusted exercise date and an adjusted
 * early termination date, both added with 1 after the base InitElements call.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CancellationEvent : FpMLElement
    {
    public FpMLDate adjustedExerciseDate=new FpMLDate("adjustedExerciseDate");
    public FpMLDate adjustedEarlyTerminationDate=new FpMLDate("adjustedEarlyTerminationDate");
    public CancellationEvent()
    {
    }
    public override void InitElements()
    {
        base.InitElements();
        attributes.Add("id");
        elements.Add(adjustedExerciseDate,1);
        elements.Add(adjustedEarlyTerminationDate,1);
    }
    }
}
