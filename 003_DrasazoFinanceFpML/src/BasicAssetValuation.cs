namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// BasicAssetValuation Summary: 
	/// Defines the basic asset valuation values. 
	/// Justification: 
	/// This structure is a core component of the FpML pricing structure. 
	/// Elements and Attributes: 
	/// BasicAssetValuation Maintains a list of Valuation objects. A valuation of a single asset may be broken out into multiple valuations. 
	/// Each may itself have multiple quotations. For example, a fixed coupon bond may have a clean price and an accrued interest 
	/// each of which may have a mid and a bid-offere and the components of the related and of the second might each be composed of the asset.
	/// measureType
	/// value
	/// units
	/// assetQuote
	/// cleanPrice
	/// ClaenPriceWithin
	/// DirtyPrice
	/// DirtyPriceWithinQuotes
	/// AccruedInterest
	/// AccruedInterestWithinQuotes
	/// forwardValue
	/// forUnderlyingAsset
	///  </summary>
	public class BasicAssetValuation: Valuation
	{
		/// <summary>
		/// The list is constructed with the element name "quote", and at least one quote is
		/// required.
		/// </summary>
		public BasicQuotations quotes= new BasicQuotations("quote");

		public BasicAssetValuation():base()
		{
		}

		public BasicAssetValuation(string name):base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements ();
			// Quotes are added after the children that Valuation registers, so they appear last in
			// the output.
			elements.Add(quotes,1);  
		}
	}
}
