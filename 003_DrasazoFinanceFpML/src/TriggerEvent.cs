/*
 * Combines schedules and triggerDates (each added with 0), a trigger added with 1 and a
 * featurePayment added with 0. The second constructor lets the tag name differ.
 */
namespace Drasazo.Finance.FpML
{public class TriggerEvent : FpMLElement{
	public EquitySchedules	schedules	= new EquitySchedules			("schedule");
	public DateList			triggerDates	= new DateList					("triggerDates");
	public Trigger			trigger	= new Trigger					();
	public FeaturePayment	featurePayment	= new FeaturePayment			();
	
	public TriggerEvent() : base() {}
	public TriggerEvent( string name ) : base( name ) {}
	public override void InitElements()
	{
		base.InitElements();		
		elements.Add( schedules, 0 );
		elements.Add( triggerDates, 0 );
		elements.Add( trigger, 1 );
		elements.Add( featurePayment, 0 );
	}}
}
