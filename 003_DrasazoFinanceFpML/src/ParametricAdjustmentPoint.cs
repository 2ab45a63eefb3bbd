/*
 * One adjustment point: a parameter value and its adjustment value, both with flag 1. The fields
 * are declared below, but their initializers run before any constructor, so InitElements finds
 * them built.
 */
namespace Drasazo.Finance.FpML {
    public class ParametricAdjustmentPoint : FpMLElement {
        public override void InitElements() {
            base.InitElements ();
            elements.Add(parameterValue,1);
            elements.Add(adjustmentValue,1);
        }

        public FpMLDecimal parameterValue = new FpMLDecimal("parameterValue");
        public FpMLDecimal adjustmentValue = new FpMLDecimal("adjustmentValue");
    }
}
