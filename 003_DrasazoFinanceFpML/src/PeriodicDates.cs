/*
 * Groups the start, end, frequency and business day adjustments of a run of calculation periods.
 * The start and end can each be adjustable or relative; no constructor is declared, so the base
 * default is used.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class PeriodicDates : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public AdjustableOrRelativeDate calculationStartDate = new AdjustableOrRelativeDate("calculationStartDate");
		/// <summary>
		/// 
		/// </summary>
		public AdjustableOrRelativeDate calculationEndDate = new AdjustableOrRelativeDate("calculationEndDate");
		/// <summary>
		/// 
		/// </summary>
		public CalculationPeriodFrequency calculationPeriodFrequency = new CalculationPeriodFrequency();
		/// <summary>
		/// 
		/// </summary>
		public BusinessDayAdjustments calculationPeriodDatesAdjustments = new BusinessDayAdjustments("calculationPeriodDatesAdjustments");
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements ( )
		{
			base.InitElements();
			// Start, frequency and adjustments are marked 1; the end date alone is added without
			// the flag.
			elements.Add(calculationStartDate, 1);
			elements.Add(calculationEndDate);
			elements.Add(calculationPeriodFrequency, 1);
			// The adjustments are built with the tag "calculationPeriodDatesAdjustments" rather
			// than their class default.
			elements.Add(calculationPeriodDatesAdjustments, 1);
		}
	} // PeriodicDates
} // Drasazo.Finance.FpML
