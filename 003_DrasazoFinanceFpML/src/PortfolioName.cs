/*
 * Defines a portfolio name element with an id attribute and a portfolioNameScheme attribute; the
 * scheme name is also passed to the base.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PortfolioName.
	/// </summary>
	public class PortfolioName : FpMLSchemeElement
	{
		public PortfolioName() : base("portfolioNameScheme")
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id"); 
			FpMLSchemeAttribute attr = new FpMLSchemeAttribute("portfolioNameScheme");
			attributes.Add(attr);
		}
	}
}
