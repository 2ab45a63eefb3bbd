/*
 * Gives the scheduled termination date as a required choice between an adjustable date and a
 * relative interval.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ScheduledTerminationDate : FpMLElement {
	
	public FpMLChoice			choiceDate = new FpMLChoice("choiceDate");
	public AdjustableDate2		adjustableDate = new AdjustableDate2("adjustableDate");
	public Interval				relativeDate = new Interval("relativeDate");

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		// The relative form is an Interval, not a date.
		choiceDate.Add(adjustableDate);
		choiceDate.Add(relativeDate);
		
		elements.Add(choiceDate,1);
	}

};
}  // End of namespace
