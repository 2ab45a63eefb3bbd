namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class Rounding : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public FpMLEnum roundingDirection = new FpMLEnum("roundingDirection", typeof(RoundingDirectionEnum));
		/// <summary>
		/// 
		/// </summary>
		public FpMLNonNegativeInt precision = new FpMLNonNegativeInt("precision");
		/// <summary>
		/// 
		/// </summary>
		public Rounding () : base()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public Rounding (string name) : base(name)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// Both the direction and the precision are required; precision has to be a
			// non-negative integer.
			base.InitElements();
			elements.Add(roundingDirection, 1);
			elements.Add(precision, 1);
		}
	} // Rounding
} // Drasazo.Finance.FpML
