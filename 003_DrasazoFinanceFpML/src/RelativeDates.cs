namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class RelativeDates : RelativeDateOffset 
	{
		/// <summary>
		/// 
		/// </summary>
		public FpMLInt periodSkip = new FpMLInt("periodSkip");
		/// <summary>
		/// 
		/// </summary>
		public DateRange scheduleBounds = new DateRange("scheduleBounds");
		/// <summary>
		/// 
		/// </summary>
		public RelativeDates () : base()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			// periodSkip and scheduleBounds come after the inherited offset children and are
			// optional.
			base.InitElements();
			elements.Add(periodSkip);
			elements.Add(scheduleBounds);
		}
	} // RelativeDates
} // Drasazo.Finance.FpML
