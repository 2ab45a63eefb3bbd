/*
 * Scheme-based element tied to "productIdScheme", registering a matching scheme attribute after
 * base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class ProductId : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public ProductId() : base("productIdScheme")
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("productIdScheme");
			attributes.Add(a);
		}
	} // ProductId
}
