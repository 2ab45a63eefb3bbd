/*
 * Pairs a party reference with a list of portfolio names under an id attribute.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PartyPortfolioName.
	/// </summary>
	public class PartyPortfolioName : FpMLElement
	{
		/// <summary>
		/// This is built with the parameterless Reference constructor, unlike the named references
		/// elsewhere.
		/// </summary>
		public Reference partyReference = new Reference();
		public PortfolioNames portfolioNames = new PortfolioNames();

		public PartyPortfolioName()
		{
		}

		public override void InitElements()
		{
			base.InitElements();	
			attributes.Add("id"); 
			elements.Add(partyReference, 1);
			elements.Add(portfolioNames);
		}
	}
}
