/*
 * Extends the underlying-asset registrations with five children, all flagged 0: two exchange
 * identifiers, an integer multiplier, a contract reference string and an adjustable-or-relative
 * expiration date. The named constructor passes its tag name to the base.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for ExchangeTradedContract.
	/// </summary>
	public class ExchangeTradedContract:UnderlyingAsset
	{
		public ExchangeId relatedExchangeId = new ExchangeId("relatedExchangeId");
		public ExchangeId optionsExchangeId = new ExchangeId("optionsExchangeId");
		public FpMLInt multiplier = new FpMLInt("multiplier");
		public FpMLString contractReference = new FpMLString("contractReference");
		public AdjustableOrRelativeDate expirationDate = new AdjustableOrRelativeDate("expirationDate");
		public ExchangeTradedContract(){}
		public ExchangeTradedContract(string name) : base(name){}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(relatedExchangeId,0);
			elements.Add(optionsExchangeId,0);
			elements.Add(multiplier,0);
			elements.Add(contractReference,0);
			elements.Add(expirationDate,0);
		}
	}
}
