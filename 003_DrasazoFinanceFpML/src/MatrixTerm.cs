/*
 * Scheme-based element tied to "matrixTermScheme", registering a matching scheme attribute after
 * base setup.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class MatrixTerm : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public MatrixTerm() : base("matrixTermScheme")
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Keep equal to the constructor's scheme string.
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("matrixTermScheme");
			attributes.Add(a);
		}
	} // MatrixTerm
} // Drasazo.Finance.FpML
