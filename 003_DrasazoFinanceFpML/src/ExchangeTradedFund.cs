/*
 * Adds related and options exchange identifiers and a fundManager string, all flagged 0, in that
 * order after the inherited underlying-asset registrations.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for ExchangeTradedFund.
	/// </summary>
	public class ExchangeTradedFund:UnderlyingAsset
	{
		public ExchangeId relatedExchangeId = new ExchangeId("relatedExchangeId");
		public ExchangeId optionsExchangeId = new ExchangeId("optionsExchangeId");
		public FpMLString fundManager= new FpMLString("fundManager");
		public ExchangeTradedFund()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(relatedExchangeId,0);
			elements.Add(optionsExchangeId,0);
			elements.Add(fundManager,0);
		}
	}
}
