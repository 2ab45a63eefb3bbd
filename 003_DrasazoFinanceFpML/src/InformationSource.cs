namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class InformationSource : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public InformationSource  ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public InformationSource (string name) : base (name)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public InformationProvider rateSource = new InformationProvider("rateSource");
		/// <summary>
		/// 
		/// </summary>
		public RateSourcePage rateSourcePage = new RateSourcePage();
		/// <summary>
		/// 
		/// </summary>
		public FpMLString rateSourcePageHeading = new FpMLString("rateSourcePageHeading");
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Only rateSource is marked required; rateSourcePage and rateSourcePageHeading stay
			// optional.
			elements.Add(rateSource, 1);
			// Children are added in the order they are written out and parsed, so this sequence
			// matters.
			elements.Add(rateSourcePage);
			elements.Add(rateSourcePageHeading);
		} // InitElements
	} // InformationSource
} // Drasazo.Finance.FpML
