/*
 * Scheme-based element tied to "masterAgreementTypeScheme", registering a matching scheme
 * attribute after the base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class MasterAgreementType : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public MasterAgreementType() : base("masterAgreementTypeScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Must equal the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("masterAgreementTypeScheme");
			attributes.Add(a);
		}
	} // MasterAgreementType
} // Drasazo.Finance.FpML
