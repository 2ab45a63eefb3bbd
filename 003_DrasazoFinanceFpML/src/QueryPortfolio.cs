/*
 * Portfolio that adds a queryParameters child after the portfolio's own elements.
 */
namespace Drasazo.Finance.FpML
{
	public class QueryPortfolio : Portfolio
	{
		public QueryParameters queryParameters= new QueryParameters();


		public QueryPortfolio()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			this.elements.Add(queryParameters);
		}
	}
}
