/*
 * Scheme-based element tied to "informationProviderScheme"; the named constructor lets a parent
 * such as InformationSource give it its own tag name, for example "rateSource".
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class InformationProvider : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public InformationProvider ()  : base ("informationProviderScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public InformationProvider (string name) : base (name, "informationProviderScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// Base setup runs first so inherited attributes are in place before the scheme
			// attribute is appended.
			base.InitElements();
			// Keep this name equal to the scheme string passed by both constructors.
			FpMLSchemeAttribute sch = new FpMLSchemeAttribute("informationProviderScheme");
			attributes.Add(sch);
		} // InitElements
	} // InformationProvider
}
