/*
 * Adds a quoted currency pair flagged 1 and a rate source flagged 0 to the underlying-asset
 * registrations. The named constructor passes its tag to the base.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FxRateAsset.
	/// </summary>
	public class FxRateAsset:UnderlyingAsset
	{
		public QuotedCurrencyPair quotedCurrencyPair= new QuotedCurrencyPair();
		public FxSpotRateSource rateSource = new FxSpotRateSource("rateSource");
		
		public FxRateAsset()
		{
		}

		public FxRateAsset(string name) : base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(quotedCurrencyPair,1);
			elements.Add(rateSource,0);
		}
	}
}
