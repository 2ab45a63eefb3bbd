/*
 * Early termination provision with an id attribute and one choice among four things: a mandatory
 * termination tenor Interval, mandatory early termination terms, optional termination parameters
 * held as an ExercisePeriod, and optional early termination terms. Only the choice is added to
 * elements, with no numeric argument.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class EarlyTerminationProvision : FpMLElement
    {
    protected FpMLChoice choiceEarlyTerminationType = new FpMLChoice("choiceDateType");
    public Interval mandatoryEarlyTerminationDateTenor = new Interval("mandatoryEarlyTerminationDateTenor");
    public MandatoryEarlyTermination mandatoryEarlyTermination = new MandatoryEarlyTermination();
    public ExercisePeriod optionalEarlyTerminationParameters = new ExercisePeriod("optionalEarlyTerminationParameters");
    public OptionalEarlyTermination optionalEarlyTermination = new OptionalEarlyTermination();
    public EarlyTerminationProvision()
    {
    }
    public override void InitElements()
    {
        base.InitElements();
        attributes.Add("id");
        choiceEarlyTerminationType.Add(mandatoryEarlyTerminationDateTenor);
        choiceEarlyTerminationType.Add(mandatoryEarlyTermination);
        choiceEarlyTerminationType.Add(optionalEarlyTerminationParameters);
        choiceEarlyTerminationType.Add(optionalEarlyTermination);
        elements.Add(choiceEarlyTerminationType);
    }
    }
}
