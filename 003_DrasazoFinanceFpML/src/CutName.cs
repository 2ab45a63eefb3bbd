/*
 * Adds nothing to its base except a cutNameScheme attribute, which is registered after any
 * inherited ones.
 */
namespace Drasazo.Finance.FpML {
	public class CutName : FpMLElement {
		public override void InitElements() {
			base.InitElements ();
			attributes.Add("cutNameScheme");
		}

		public CutName() : base () {}
	}
}
