/*
 * One term point: an id attribute and a term with flag 1, then bid, mid, ask, spread value and a
 * definition reference, all with flag 0. The fields declared below are built before InitElements
 * can run.
 */
namespace Drasazo.Finance.FpML {
	public class TermPoint : FpMLElement {
		public TermPoint() : base() {}
		public TermPoint(string name) : base(name) {}
		public override void InitElements() {
			base.InitElements ();
			attributes.Add("id");
			elements.Add(term,1);
			elements.Add(bid,0);
			elements.Add(mid,0);
			elements.Add(ask,0);
			elements.Add(spreadValue,0);
			elements.Add(definition, 0);
		}
		public TimeDimension term = new TimeDimension("term");
		public FpMLDecimal bid = new FpMLDecimal("bid");
		public FpMLDecimal mid = new FpMLDecimal("mid");
		public FpMLDecimal ask = new FpMLDecimal("ask");
		public FpMLDecimal spreadValue = new FpMLDecimal("spreadValue");
		public AssetReference definition = new AssetReference("definition");
	}
}
