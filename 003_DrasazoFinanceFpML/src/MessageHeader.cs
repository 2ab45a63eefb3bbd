namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// MessageHeader Summary: 
	/// Defines information about the Message destination and purpose. 
	/// This structure is used by the other FpML structures to define exactly how they are to be directed within a community of interconnecting systems. 
	/// Justification: 
	/// Defines standard addressing and meta-data/conversational instructions for all FpML structures. 
	/// Elements and Attributes: 
	/// MessageHeader Defines meta-data/conversational information for messages containing contents sent from one system to another. 
	/// conversationId An identifier which is used to uniquely and consistently identify a conversation. 
	///  messageId An identifier which is used to uniquely and consistently identify a message. The identifier must be unique within the scope of the related ConversationId. 
	///  inReplyTo An identification of a previously received message which this message is being sent in reply to. 
	///  sentBy Identifies the party sending this message. 
	///  sendTo Identifies the party (or party role) to whom this message is primarily intended to be communicated using. 
	///  copyTo Defines the party (or party roles) to whom copies of this message are intended to be communicated using. 
	///  creationTimestamp The date and time that this message was transmitted from its source system. 
	///  expiryTimestamp The date and time at which the content of this message should be considered obsolete. If a content handling system receives a message after its expiryTimestamp it may be rejected. 
	///  partyMessageInformation A set of optional information for each of the parties to this message. Default is that the sender is creditor and the receiver is debtor to any payment commitment or a buyer and seller any delivery commitment.
	///  dsigSignatures Contains dsig:Signature (see XML-DSIG standard) elements 
	/// </summary>
	public class MessageHeader : FpMLElement
	{
		/// <summary>
		/// Only messageId, sentBy and creationTimestamp are required, and children are written in
		/// the order they are registered.
		/// </summary>
		public  ConversationId conversationId = new ConversationId();
		public  MessageId messageId = new MessageId();
		/// <summary>
		/// Reuses the MessageId type under the tag name "inReplyTo", so it carries the same scheme
		/// attribute.
		/// </summary>
		public  MessageId inReplyTo = new MessageId("inReplyTo");
		public  PartyId   sentBy    = new PartyId("sentBy");
		public  PartyIds   sendTo    = new PartyIds("sendTo");
		public  PartyIds   copyTo    = new PartyIds("copyTo");
		public  FpMLDateTime creationTimestamp = new FpMLDateTime("creationTimestamp");
		public  FpMLDateTime expiryTimestamp = new FpMLDateTime("expiryTimestamp");
		public  PartyMessageInformations partyMessageInformations = new PartyMessageInformations();
		/// <summary>
		/// Signatures are held as raw strings under the prefixed tag "dsig:Signature"; their
		/// content is not parsed into structure.
		/// </summary>
		public  FpMLStrings dsigSignatures = new FpMLStrings("dsig:Signature");
	
		public MessageHeader(){}
		public MessageHeader(string name):base(name){}

		public override void InitElements()
		{
			base.InitElements ();
			elements.Add(conversationId,0); 
			elements.Add(messageId,1); 
			elements.Add(inReplyTo,0); 
			elements.Add(sentBy,1); 
			elements.Add(sendTo,0); 
			elements.Add(copyTo,0); 
			elements.Add(creationTimestamp,1); 
			elements.Add(expiryTimestamp,0); 
			elements.Add(partyMessageInformations,0); 
			elements.Add(dsigSignatures,0); 
		}
	}
}
