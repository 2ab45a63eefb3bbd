/*
 * Pairs a compounding frequency with a term curve named rateCurve, both with flag 1. The class has
 * only a named constructor.
 */
namespace Drasazo.Finance.FpML {
	public class ZeroRateCurve:FpMLElement {
		public CompoundingFrequency compoundingFrequency = new CompoundingFrequency();
		public TermCurve rateCurve = new TermCurve("rateCurve");

		public ZeroRateCurve(string name):base(name){}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(compoundingFrequency,1);
			elements.Add(rateCurve,1);
		}
	}
}
