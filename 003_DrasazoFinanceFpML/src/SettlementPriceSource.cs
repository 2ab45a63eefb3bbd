/*
 * Scheme-based element tied to "settlementPriceSourceScheme", registering a matching scheme
 * attribute after base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class SettlementPriceSource : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public SettlementPriceSource() : base("settlementPriceSourceScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("settlementPriceSourceScheme");
			attributes.Add(a);
		}
	} // SettlementPriceSource
} // Drasazo.Finance.FpML
