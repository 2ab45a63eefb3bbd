/*
 * Models a portfolio as a party's portfolio name, trade ids and nested portfolios, so portfolios
 * can contain portfolios to any depth.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Portfolio.
	/// </summary>
	public class Portfolio : FpMLElement
	{
		public PartyPortfolioName partyPortfolioName = new PartyPortfolioName();
		public TradeIds tradeIds = new TradeIds();
		/// <summary>
		/// This list builds Portfolio items in turn, which is where the nesting recurses.
		/// </summary>
		public Portfolios portfolios = new Portfolios();

		public Portfolio()
		{
		}

		public override void InitElements()
		{
			base.InitElements();	
			attributes.Add("id"); 
			elements.Add(partyPortfolioName, 0);
			elements.Add(tradeIds, 0);
			elements.Add(portfolios, 0);
		}

		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml(xn);
		}
	}
}
