/*
 * Scheme-based element tied to "instrumentIdScheme", whose scheme attribute is registered with a 1
 * flag.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class InstrumentId : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public InstrumentId() : base("instrumentIdScheme")
		{ }
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			FpMLSchemeAttribute a = new FpMLSchemeAttribute("instrumentIdScheme");
			// Unlike most sibling scheme classes, the attribute is added with 1, the marker used
			// for required members.
			attributes.Add(a, 1);
		}
	} // InstrumentId
} // Drasazo.Finance.FpML
