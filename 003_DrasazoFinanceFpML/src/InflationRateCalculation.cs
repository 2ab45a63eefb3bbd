/*
 * Extends the floating rate calculation with inflation details: a required lag, index source and
 * interpolation method, plus an optional main publication and initalIndexLevel.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class InflationRateCalculation:FloatingRateCalculation
	{
		public Offset inflationLag = new Offset("inflationLag");
		public RateSourcePage indexSource = new RateSourcePage("indexSource");
		public MainPublication mainPublication = new MainPublication();
		public InterpolationMethod interpolationMethod = new InterpolationMethod();
		public FpMLDecimal initalIndexLevel = new FpMLDecimal("initalIndexLevel");

		public InflationRateCalculation():base()
		{
		}

		public override void InitElements()
		{
			// Runs before the additions below, so anything the base registers comes first in the
			// element order.
			base.InitElements();
			elements.Add(inflationLag, 1);
			elements.Add(indexSource, 1);
			elements.Add(mainPublication, 0);
			elements.Add(interpolationMethod, 1);
			elements.Add(initalIndexLevel, 0);

		}
	}
}
