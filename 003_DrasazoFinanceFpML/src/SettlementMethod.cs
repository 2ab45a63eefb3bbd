/*
 * Scheme-based element tied to "settlementMethodScheme", registering a matching scheme attribute
 * after base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class SettlementMethod : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public SettlementMethod() : base("settlementMethodScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("settlementMethodScheme");
			attributes.Add(a);
		}
	} // SettlementMethod
} // Drasazo.Finance.FpML
