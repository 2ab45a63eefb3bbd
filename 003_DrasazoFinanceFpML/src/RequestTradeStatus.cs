namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Consist of one or more individual trade identifiers for the encapsulation of data as tradeIds;
	/// a list of Parties associated with the identifier and for which a status of the trade is requested.
	/// </summary>
	public class RequestTradeStatus:RequestMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// Added without a minimum occurrence, so the base default applies to both children.
			elements.Add(tradeIdentifiers);
			elements.Add(parties);
		}


		public TradeIdentifiers tradeIdentifiers=new TradeIdentifiers();
		public Parties parties=new Parties();

		public RequestTradeStatus(){}
	}
}
