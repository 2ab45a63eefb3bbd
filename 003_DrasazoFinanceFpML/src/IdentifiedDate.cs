namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class IdentifiedDate : FpMLDate
	{

		/// <summary>
		/// 
		/// </summary>
		public IdentifiedDate() : base("identifiedDate")
		{ }
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public IdentifiedDate(string name) : base(name)
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			// Adds an optional id attribute so other parts of the document can refer to this date.
			base.InitElements();
			attributes.Add("id");
		}
	} // IdentifiedDate
} // Drasazo.Finance.FpML
