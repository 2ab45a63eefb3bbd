/*
 * Adds related and options exchange identifiers, both flagged 0, after the common underlying-asset
 * registrations. Each keeps its own tag, separate from the inherited exchangeId.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for EquityAsset.
	/// </summary>
	public class EquityAsset:UnderlyingAsset
	{
		public ExchangeId relatedExchangeId = new ExchangeId("relatedExchangeId");
		public ExchangeId optionsExchangeId = new ExchangeId("optionsExchangeId");
		public EquityAsset()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(relatedExchangeId,0);
			elements.Add(optionsExchangeId,0);
		}
	}
}
