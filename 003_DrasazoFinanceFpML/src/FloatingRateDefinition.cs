/*
 * Describes a floating rate definition with six optional children: a calculated rate, the rate
 * observation, a multiplier, spreads, and cap and floor strikes. They are registered in field
 * order, and no validation beyond the base is added.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class FloatingRateDefinition:FpMLElement
	{
		public FpMLDecimal calculatedRate = new FpMLDecimal("calculatedRate");
		public RateObservation rateObservation = new RateObservation();
		public FpMLDecimal floatingRateMultiplier = new FpMLDecimal("floatingRateMultiplier");
		public FpMLDecimals spread = new FpMLDecimals("spread");
		public Strikes capRate = new Strikes("capRate");
		public Strikes floorRate = new Strikes("floorRate");

		public FloatingRateDefinition():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(calculatedRate, 0);
			elements.Add(rateObservation, 0);
			elements.Add(floatingRateMultiplier, 0);
			elements.Add(spread, 0);
			elements.Add(capRate, 0);
			elements.Add(floorRate, 0);
		}
	}
}
