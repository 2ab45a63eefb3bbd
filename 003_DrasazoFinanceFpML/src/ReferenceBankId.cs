/*
 * Scheme-based element tied to "referenceBankIdScheme", registering a matching scheme attribute
 * after base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class ReferenceBankId : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public ReferenceBankId() : base("referenceBankIdScheme")
		{ }
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("referenceBankIdScheme");
			attributes.Add(a);
		}
	} // ReferenceBankId
} // Drasazo.Finance.FpML
