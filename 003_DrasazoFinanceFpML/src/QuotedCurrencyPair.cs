namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class QuotedCurrencyPair : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public Currency currency1 = new Currency("currency1");
		/// <summary>
		/// 
		/// </summary>
		public Currency currency2 = new Currency("currency2");
		/// <summary>
		/// 
		/// </summary>
		public FpMLEnum quoteBasis = new FpMLEnum("quoteBasis", typeof(QuoteBasisEnum));
		/// <summary>
		/// 
		/// </summary>
		public QuotedCurrencyPair() : base()
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// Both currencies and the quote basis are required, in this order.
			base.InitElements();
			elements.Add(currency1, 1);
			elements.Add(currency2, 1);
			elements.Add(quoteBasis, 1);
		}
	} // QuotedCurrencyPair 
} // Drasazo.Finance.FpML
