/*
 * An option leg with a spot rate, barriers and a trigger payout, appended after the eleven
 * children the leg registers.
 */
namespace Drasazo.Finance.FpML {
	public class FxBarrierOption : FxOptionLeg {
		public FpMLDecimal spotRate = new FpMLDecimal("spotRate");
		public FxBarriers fxBarriers = new FxBarriers();
		public FxOptionPayout triggerPayout = new FxOptionPayout("triggerPayout"); 

		public FxBarrierOption() : base() {}
		public override void InitElements() {
			base.InitElements ();
			elements.Add(spotRate,0);
			elements.Add(fxBarriers,1);
			elements.Add(triggerPayout,0);
		}
	}
}
