namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class PartialExercise : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public References notionalReference = new References("notionalReference");
		/// <summary>
		/// 
		/// </summary>
		public FpMLDecimal integralMultipleAmount = new FpMLDecimal("integralMultipleAmount");
		/// <summary>
		/// 
		/// </summary>
		public FpMLDecimal minimumNotionalAmount = new FpMLDecimal("minimumNotionalAmount");
		/// <summary>
		/// 
		/// </summary>
		public PartialExercise() : base()
		{}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public PartialExercise(string name) : base(name)
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// The notional reference and the minimum amount are required; the integral multiple is
			// optional.
			base.InitElements();
			elements.Add(notionalReference, 1);
			elements.Add(integralMultipleAmount);
			elements.Add(minimumNotionalAmount, 1);
		}
	} // PartialExercise
} // Drasazo.Finance.FpML
