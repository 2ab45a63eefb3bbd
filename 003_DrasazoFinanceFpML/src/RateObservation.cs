/*
 * Records one rate observation: reset and fixing dates, observed and treated rates, a weight, an
 * optional rate reference and forecast rates. InitElements adds an id attribute and registers
 * eight children, marking only the reset date and the weight with 1.
 */
namespace Drasazo.Finance.FpML
{
  /// <summary>
  /// 
  ///</summary>
	public class RateObservation : FpMLElement
	{
  	/// <summary>
    /// 
    ///</summary>
		public FpMLDate resetDate = new FpMLDate("resetDate");
  	/// <summary>
    /// 
    ///</summary>
		public FpMLDate adjustedFixingDate = new FpMLDate("adjustedFixingDate");
  	/// <summary>
    /// 
    ///</summary>
		public FpMLDecimal observedRate = new FpMLDecimal("observedRate");
  	/// <summary>
    /// 
    ///</summary>
		public FpMLDecimal treatedRate = new FpMLDecimal("treatedRate");
  	/// <summary>
    /// 
    ///</summary>
		public FpMLInt observationWeight = new FpMLInt("observationWeight");
  	/// <summary>
    /// 
    ///</summary>
		public Reference rateReference = new Reference("rateReference");
  	/// <summary>
    /// 
    ///</summary>
		public FpMLDecimal forecastRate = new FpMLDecimal("forecastRate");
  	/// <summary>
    /// 
    ///</summary>
		public FpMLDecimal treatedForecastRate = new FpMLDecimal("treatedForecastRate");
  	/// <summary>
    /// 
    ///</summary>
		public RateObservation() : base()
		{}
  	/// <summary>
    /// 
    ///</summary>
		public override void InitElements()
		{
			base.InitElements();
			// The id lets other elements refer to this observation.
			attributes.Add("id");
			// Reset date is marked 1; the fixing date and both observed rates that follow are not.
			elements.Add(resetDate, 1);
			elements.Add(adjustedFixingDate);
			elements.Add(observedRate);
			elements.Add(treatedRate);
			// Weight is the second and last child marked 1.
			elements.Add(observationWeight, 1);
			// Rate reference is a Reference, so it carries its own href added with 1.
			elements.Add(rateReference);
			// Forecast values come last and carry no flag.
			elements.Add(forecastRate);
			elements.Add(treatedForecastRate);
		}
	} // RateObservation
} // Drasazo.Finance.FpML
