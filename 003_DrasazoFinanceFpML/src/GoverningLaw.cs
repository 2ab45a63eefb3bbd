/*
 * Scheme-based element tied to "governingLawScheme", passed both to the base constructor and to
 * the scheme attribute it registers.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class GoverningLaw : FpMLSchemeElement
	{	
		/// <summary>
		/// 
		/// </summary>
		public GoverningLaw () : base("governingLawScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// This string must match the constructor's scheme name; rename both together.
			FpMLSchemeAttribute sch = new FpMLSchemeAttribute("governingLawScheme");
			attributes.Add(sch);
		}
	} // GoverningLaw
} // Drasazo.Finance.FpML
