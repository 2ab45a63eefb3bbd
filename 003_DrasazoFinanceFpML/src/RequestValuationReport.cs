/*
 * Extends the request-message registrations with parties flagged 1, then market, portfolio
 * valuation items and trade valuation items flagged 0. ValuationReport registers the same children
 * with the same flags.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for RequestValuationReport.
	/// </summary>
	public class RequestValuationReport:RequestMessage
	{
		public Parties parties=new Parties();
		public Market market= new Market();
		public PortfolioValuationItems portfolioValuationItems=new PortfolioValuationItems();
		public TradeValuationItems tradeValuationItems=new TradeValuationItems();
		public RequestValuationReport()
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			elements.Add(parties,1);
			elements.Add(market,0);
			elements.Add(portfolioValuationItems,0);
			elements.Add(tradeValuationItems,0);
		}
	}
}
