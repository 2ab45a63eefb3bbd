using System;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// ConversationId Summary: 
	/// An identifier which is used to uniquely and consistently identify a conversation. 
	/// Each message sent contributes to a conversation. 
	/// Each conversation has an owner which is responsible for allocating ConversationIds for its conversations. 
	/// Justification: 
	/// Allows messages to be assigned to a conversation. 
	/// Elements and Attributes: 
	/// ConversationId An identifier which is used to uniquely and consistently identify a conversation. 
	/// Each message sent contributes to a conversation. 
	/// Each conversation has an owner which is responsible for allocating ConversationIds. 
	/// conversationIdScheme Defines the scheme to which this MessageId's identity is subject. An Uri Reference may optionally be given to identify a location at which the scheme is specified. 
	/// </summary>
	public class ConversationId:FpMLSchemeElement
	{
		/// <summary>
		/// The conversation scheme attribute is registered with minimum occurrence 1, so it is
		/// written even when no value has been set.
		/// </summary>
		public ConversationId():base("conversationIdScheme"){}

		public override void InitElements()
		{
			base.InitElements ();
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("conversationIdScheme");
			// This differs from MessageId, whose scheme attribute is optional.
			this.attributes.Add(a,1);
		}
	}
}
