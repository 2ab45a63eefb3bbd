namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// TradeStatusValue Summary: 
	/// The set of valid values defining a scheme domain for a trade's status. 
	/// This scheme may be optionally extended to provide further enumerated values.
	/// This is a complete domain for schemes supported by this release of FpML.
	/// Further refinements on this domian by organizations or institutions are permissible.
	/// Justification: 
	/// This element is a core component of the FpML Message Suite. 
	/// Elements and Attributes: 
	/// TradeStatusValue Identifies the trade's status. 
	/// tradeStatusScheme Defines the scheme to which this value's TradeStatusValue conforms. 
	/// </summary>
	public class TradeStatusValue: FpMLSchemeElement
	{
		/// <summary>
		/// The scheme attribute name is passed to the base class and also added as an optional
		/// attribute object.
		/// </summary>
		public TradeStatusValue():base("tradeStatusScheme"){}

		public override void InitElements()
		{
			base.InitElements ();
			// Registered without a minimum occurrence, so it is omitted when empty.
			FpMLSchemeAttribute a= new FpMLSchemeAttribute("tradeStatusScheme");
			attributes.Add(a);
		}
	}
}
