namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Consists of the MessageHeader and a sequence of rejection Reasons that have not been sucessfully processed and rejected for use within a business process.
	/// A repetition of reasons allow for multiple problems to be reported at the same time.	
	/// </summary>
	public class MessageRejected:NotificationMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// At least one reason is required, and several reasons can report multiple problems in
			// one message.
			elements.Add(reasons,1); 
			elements.Add(additionalData,0); 
		}

		public Reasons reasons=new Reasons();
		public AdditionalData additionalData=new AdditionalData();

		public MessageRejected(){}
	}
}
