namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Consists of one or more individual trade elements for the reporting of in-valid status of a requested trade identifiers ;
	/// a list of parties associated with the identifier and status of the given trade is requested.
	/// This response might return a tradeIdentifier value which have little meaning, when the reject reason 
	/// is reported as InvalidTradeIdentifier.
	/// </summary>
	public class TradeNotFound:ResponseMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// Unlike TradeStatus, this carries a single identifier and a single party, both
			// required.
			elements.Add(tradeIdentifier,1);
			elements.Add(party,1);
		}

		public TradeIdentifier tradeIdentifier=new TradeIdentifier();
		public Party party =new Party();

		public TradeNotFound(){}
	}
}
