namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Definition of a specific Party within the context of a particular message. 
	/// Justification: 
	/// The FpML user community has requested facilities to permit them to associate additional information with 
	/// particular parties within a wider context. 
	/// Elements and Attributes: 
	/// PartyMessageInformation Defines additional information relevant to an assigned role for one partner which is only valid and relevant in the context of a particular message. 
	/// partyReference Points to a specific party. 
	/// </summary>
	public class PartyMessageInformation:FpMLElement
	{
		public override void InitElements()
		{
			base.InitElements ();
			// The party reference is the only child, and it is required.
			elements.Add(partyReference,1);
		}


		public Reference partyReference=new Reference("partyReference");


		public PartyMessageInformation(){}
	}
}
