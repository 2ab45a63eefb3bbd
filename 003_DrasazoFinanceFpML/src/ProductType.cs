/*
 * Scheme-based element tied to "productTypeScheme", registering a matching scheme attribute after
 * base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class ProductType : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public ProductType() : base("productTypeScheme")
		{ }
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("productTypeScheme");
			attributes.Add(a);
		}
	} // ProductType
} // Drasazo.Finance.FpML
