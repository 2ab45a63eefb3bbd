/*
 * Scheme-based element tied to "matrixTypeScheme", registering a matching scheme attribute after
 * base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class MatrixType : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public MatrixType() : base("matrixTypeScheme")
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("matrixTypeScheme");
			attributes.Add(a);
		}
	} // MatrixType
} // Drasazo.Finance.FpML
