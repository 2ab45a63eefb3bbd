namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Consists of the MessageHeader and the MessageIds that have been sucessfully processed and accepted for use within a business process.
	/// </summary>
	public class MessageAccepted:NotificationMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// Both children are optional, so an acceptance may consist of the header alone.
			elements.Add(messageIds,0);
			elements.Add(additionalData,0);
		}

		public MessageIds messageIds=new MessageIds();
		public AdditionalData additionalData=new AdditionalData();

		public MessageAccepted(){}
	}
}
