namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for EventId.
	/// </summary>
	public class EventId : FpMLElement
	{
		public EventId()
		{
		}

		/// <summary>
		/// The scheme attribute is required, the id optional.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();	
			attributes.Add("eventIdScheme", 1); 
			attributes.Add("id"); 
		}
	}
}
