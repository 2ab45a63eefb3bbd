using System;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// MessageId Summary: 
	/// An identifier which is used to uniquely and consistently identify a message within a conversation. 
	/// Justification: 
	/// Allows for responses to reference a parent message. 
	/// Elements and Attributes: 
	/// MessageId An identifier which is used to uniquely and consistently identify a message. The identifier must be unique within the scope of the related ConversationId. 
	/// messageIdScheme Defines the scheme to which this MessageId's identity is subject. An Uri Reference may optionally be given to identify a location at which the scheme is specified. 
	/// </summary>
	public class MessageId:FpMLSchemeElement
	{
		public MessageId():base("messageIdScheme"){}

		/// <summary>
		/// Used when the message id appears under another tag, such as inReplyTo, while keeping the
		/// messageIdScheme attribute.
		/// </summary>
		public MessageId(string name):base(name,"messageIdScheme"){}

		public override void InitElements()
		{
			base.InitElements ();
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("messageIdScheme");
			// The scheme attribute is registered as optional.
			this.attributes.Add(a);
		}
	}
}
