namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class IdentifiedCurrency : Currency
	{
		/// <summary>
		/// 
		/// </summary>
		public IdentifiedCurrency ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public IdentifiedCurrency (string name) : base (name)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// Adds an optional id attribute on top of the currency's own members so other elements
			// can point at this one.
			base.InitElements();
			attributes.Add("id");
		}

	} // IdentifiedCurrency
} // Drasazo.Finance.FpML
