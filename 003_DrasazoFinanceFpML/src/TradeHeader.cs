using System.Xml;



namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Trade-Header Summary: 
	/// This structure type defines a set of core trade identifiers.
	///Justification: 
	/// Allows for consistent identification of trades.
	/// Elements and Attributes:
	/// • partyTradeIdentifier provides reference for each of the two parties in the trade to their internal trade ID, which may be different.
	/// • partyTradeInformation provides a means for recording the trade name when such a name is available for an OTC or exchange trade.
	/// • tradeDate the date on which the trade was agreed between the two parties in the trade, which may be a trade confirmation date.
	/// </summary>
	public class TradeHeader : FpMLElement
	{
		/// <summary>
		/// Child elements are registered in schema order; the second argument to elements.Add is
		/// the minimum occurrence, so 1 marks a required child and 0 an optional one.
		/// </summary>
		public PartyTradeIdentifiers partyTradeIdentifiers = new PartyTradeIdentifiers();
		public PartyTradeInformations partyTradeInformations = new PartyTradeInformations();
		public IdentifiedDate tradeDate = new IdentifiedDate("tradeDate");

		public TradeHeader() {}


		public override void InitElements()
		{
			base.InitElements ();
			elements.Add(partyTradeIdentifiers,1); 
			elements.Add(partyTradeInformations,0); 
			elements.Add(tradeDate,1); 
		}

		/// <summary>
		/// Adds no parsing of its own; reading is driven entirely by the elements registered in
		/// InitElements.
		/// </summary>
		public override bool ParseXml(System.Xml.XmlNode xn)
		{
			return base.ParseXml (xn);
		}

		public override string ToHTML(bool isEdit)
		{
			return base.ToHTML (isEdit);
		}
	}
}
