namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Consists of one or more individual element for the encapsulation of status of requested trade identifiers ;
	/// Status is reported with respect to regulatory compliance and lifecycle amendments.
	/// </summary>
	public class TradeStatusItem:FpMLElement
	{
		public override void InitElements()
		{
			base.InitElements ();
			// Each item pairs exactly one identifier with exactly one status value.
			elements.Add(tradeIdentifier,1);
			elements.Add(tradeStatusValue,1);
		}

		public TradeIdentifier tradeIdentifier=new TradeIdentifier();
		public TradeStatusValue tradeStatusValue=new TradeStatusValue();

		public TradeStatusItem(){}
	}
}
