namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// New request to be routed to intended party by the wire-service.
	/// May introduce a new business process of a request/response type.
	/// Shall employ a unique identifier for confirmation and recovery.
	/// </summary>
	public class RequestMessageHeader:MessageHeader
	{
		/// <summary>
		/// Adds nothing to MessageHeader; the subclass exists so requests have their own header
		/// type.
		/// </summary>
		public RequestMessageHeader(){}
		public RequestMessageHeader(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements ();
		}
	}
}
