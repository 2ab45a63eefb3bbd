/*
 * Scheme-based element tied to "masterConfirmationTypeScheme", registering a matching scheme
 * attribute after the base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class MasterConfirmationType : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public MasterConfirmationType() : base("masterConfirmationTypeScheme")
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Must equal the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("masterConfirmationTypeScheme");
			attributes.Add(a);
		}
	} // MasterConfirmationType
} // Drasazo.Finance.FpML
