namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class ManualExercise : Exercise
	{
		/// <summary>
		/// 
		/// </summary>
		public ExerciseNotice exerciseNotice = new ExerciseNotice();
		/// <summary>
		/// 
		/// </summary>
		public FpMLBool fallbackExercise = new FpMLBool("fallbackExercise");
		/// <summary>
		/// 
		/// </summary>
		public ManualExercise () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// Both children are optional and come after whatever the base Exercise class adds.
			base.InitElements();
			elements.Add(exerciseNotice);
			elements.Add(fallbackExercise);
		}
	} // ManualExercise
} // Drasazo.Finance.FpML
