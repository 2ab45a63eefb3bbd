/*
 * Describes observations by a start date, an end date and a calculation period frequency, all
 * registered with flag 1. The string constructor lets the option give it the name
 * averageRateObservationSchedule.
 */
namespace Drasazo.Finance.FpML {
	public class FxAverageRateObservationSchedule : FpMLElement {
		public FpMLDate observationStartDate = new FpMLDate("observationStartDate");
		public FpMLDate observationEndDate = new FpMLDate("observationEndDate");
		public CalculationPeriodFrequency calculationPeriodFrequency= new CalculationPeriodFrequency();
		public FxAverageRateObservationSchedule() : base(){}
		public FxAverageRateObservationSchedule(string name) : base(name){}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(observationStartDate,1);
			elements.Add(observationEndDate,1);
			elements.Add(calculationPeriodFrequency,1);
		}
	}
}
