namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Consists of one or more individual trade elements for the encapsulation of status of requested trade identifiers ;
	/// a list of parties associated with the identifier and status of the given trade is requested.
	/// </summary>
	public class TradeStatus:ResponseMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// Both the status items and the parties are required.
			elements.Add(tradeStatusItems,1);
			elements.Add(parties,1);
		}


		public TradeStatusItems tradeStatusItems=new TradeStatusItems();
		public Parties parties=new Parties();

		public TradeStatus(){}
	}
}
