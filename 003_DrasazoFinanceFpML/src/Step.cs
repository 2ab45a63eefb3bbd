namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class Step : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public FpMLDate stepDate = new FpMLDate("stepDate");
		/// <summary>
		/// 
		/// </summary>
		public FpMLDecimal stepValue = new FpMLDecimal("stepValue");
		/// <summary>
		/// 
		/// </summary>
		public Step () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// The id lets other elements refer to a step; its date and value are both required.
			base.InitElements();
			attributes.Add("id");
			elements.Add(stepDate, 1);
			elements.Add(stepValue, 1);
		}
	} // Step
} // Drasazo.Finance.FpML
