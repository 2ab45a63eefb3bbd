namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class MultipleExercise : PartialExercise
	{
		/// <summary>
		/// 
		/// </summary>
		public FpMLDecimal maximumNotionalAmount = new FpMLDecimal("maximumNotionalAmount");
		/// <summary>
		/// 
		/// </summary>
		public MultipleExercise () : base ()
		{}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public MultipleExercise (string name) : base (name)
		{}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			// The maximum amount comes after the inherited partial exercise children and is
			// optional.
			base.InitElements();
			elements.Add(maximumNotionalAmount);
		}
	} // MultipleExercise
} // Drasazo.Finance.FpML
