namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class RateSourcePage : FpMLSchemeElement
	{
		/// <summary>
		/// 
		/// </summary>
		public RateSourcePage () : base ("rateSourcePageScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public RateSourcePage (string name) : base (name, "rateSourcePageScheme")
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			FpMLSchemeAttribute sch = new FpMLSchemeAttribute("rateSourcePageScheme");
			attributes.Add(sch);
		}
	} // RateSourcePage
} // Drasazo.Finance.FpML
