namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Response to be routed to intended party by the wire-service.
	/// Acknowledges an introduce of a new business process of a request/response type.
	/// Shall employ a unique identifier for confirmation and recovery.
	/// </summary>
	public class ResponseMessageHeader:MessageHeader
	{
		/// <summary>
		/// Adds nothing to MessageHeader; the subclass exists so responses have their own header
		/// type.
		/// </summary>
		public ResponseMessageHeader(){}
		public ResponseMessageHeader(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements ();
		}
	}
}
