/*
 * Extends the notification-message registrations with parties flagged 1, then market and both
 * valuation item lists flagged 0. The portfolio list is built with the tag name
 * portfolioValuationItem, and ParseXml only forwards to the base.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for ValuationReport.
	/// </summary>
	public class ValuationReport:NotificationMessage
	{
		public Parties parties=new Parties();
		public Market market=new Market();
		public PortfolioValuationItems portfolioValuationItems=new PortfolioValuationItems("portfolioValuationItem");
		public TradeValuationItems tradeValuationItems=new TradeValuationItems();

		public ValuationReport()
		{
		}

		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml (xn);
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
