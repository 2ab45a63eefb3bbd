/*
 * Scheme-based element tied to "referenceAmountScheme", registering a matching scheme attribute
 * after base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class ReferenceAmount : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public ReferenceAmount() : base("referenceAmountScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("referenceAmountScheme");
			attributes.Add(a);
		}
	} // ReferenceAmount
} // Drasazo.Finance.FpML
