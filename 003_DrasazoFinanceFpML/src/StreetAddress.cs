namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class StreetAddress : FpMLElement
	{
		/// <summary>
		/// Stored as a list because the element can repeat.
		/// </summary>
		public FpMLStrings			streetLine		= new FpMLStrings("streetLine");
		/// <summary>
		/// 
		/// </summary>
		public StreetAddress () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// At least one street line is required.
			base.InitElements();
			elements.Add(streetLine, 1);
		}
	}
}
