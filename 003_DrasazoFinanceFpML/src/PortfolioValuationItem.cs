/*
 * Registers a choice between a portfolio and a portfolio query, flagged 1. The trade valuation
 * items list follows with no flag, then a valuation set flagged 0. The two portfolio fields are
 * members of the choice, not direct children.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PortfolioValuationItem.
	/// </summary>
	public class PortfolioValuationItem:FpMLElement
	{
		public FpMLChoice choicePortfolio=new FpMLChoice("choicePortfolio");
		public Portfolio portfolio=new Portfolio();
		public QueryPortfolio queryPortfolio=new QueryPortfolio();
		public TradeValuationItems tradeValuationItems=new TradeValuationItems();
		public ValuationSet valuationSet=new ValuationSet();

		public PortfolioValuationItem()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			choicePortfolio.Add(portfolio);
			choicePortfolio.Add(queryPortfolio);
			elements.Add(choicePortfolio,1);
			elements.Add(tradeValuationItems);
            elements.Add(valuationSet, 0);
		}
	}
}
