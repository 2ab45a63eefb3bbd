/*
 * A curve of term points. The interpolation method and extrapolation flag get flag 0, and the
 * point list, named point, gets flag 1.
 */
namespace Drasazo.Finance.FpML {
	public class TermCurve : FpMLElement {
		public TermCurve() : base() {}
		public TermCurve(string name) : base(name) {}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(interpolationMethod,0);
			elements.Add(extrapolationPermitted,0);
			elements.Add(point,1);
		}

		public InterpolationMethod interpolationMethod = new InterpolationMethod();
		public FpMLBool extrapolationPermitted = new FpMLBool("extrapolationPermitted");
		public TermPoints point = new TermPoints("point");
	}
}
