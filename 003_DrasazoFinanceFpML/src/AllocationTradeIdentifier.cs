/*
 * Three identifier types stack by inheritance, and each InitElements calls its base first, so an
 * AllocationTradeIdentifier registers its children as partyReference, tradeIds, linkIds, then
 * blockTradeId.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for TradeIdentifier.
	/// </summary>
	public class TradeIdentifier : FpMLElement
	{
		public Reference partyReference = new Reference("partyReference");
		public TradeIds tradeIds = new TradeIds();

		public TradeIdentifier()
		{

		}

		public TradeIdentifier(string name) : base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			elements.Add(partyReference, 1);
			elements.Add(tradeIds, 1);
		}
	}

	public class PartyTradeIdentifier : TradeIdentifier
	{
		public LinkIds linkIds = new LinkIds();

		public PartyTradeIdentifier()
		{

		}

		public PartyTradeIdentifier(string name) : base(name)
		{
		}


		public override void InitElements()
		{
			base.InitElements();
			// linkIds is registered without the count argument that the inherited children pass.
			elements.Add(linkIds);        
		}

		public override bool ParseXml(System.Xml.XmlNode xn)
		{
			return base.ParseXml (xn);
		}

	}

	public class AllocationTradeIdentifier : PartyTradeIdentifier
	{
		/// <summary>
		/// This nests a second PartyTradeIdentifier under its own tag, so it carries its own
		/// partyReference, tradeIds and linkIds.
		/// </summary>
		public PartyTradeIdentifier blockTradeId = new PartyTradeIdentifier("blockTradeId");

		public AllocationTradeIdentifier()
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(blockTradeId, 0);
		}

	}
}
