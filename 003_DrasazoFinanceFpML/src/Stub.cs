/*
 * Describes a stub period: one choice among floating rates, a fixed stub rate or a stub amount,
 * followed by optional start and end dates. The three rate alternatives go into choiceRateType,
 * the only child registered with flag 1.
 */
namespace Drasazo.Finance.FpML
{
    public class Stub : FpMLElement
    {
        protected FpMLChoice choiceRateType = new FpMLChoice("choiceRateType");
        public FloatingRates floatingRates = new FloatingRates();
        public FpMLDecimal stubRate = new FpMLDecimal("stubRate");
        public Money stubAmount = new Money("stubAmount");
        public AdjustableOrRelativeDate stubStartDate = new AdjustableOrRelativeDate("stubStartDate");
        public AdjustableOrRelativeDate stubEndDate = new AdjustableOrRelativeDate("stubEndDate");

        public Stub() : base() { }
        public Stub(string name) : base(name) { }

        public override void InitElements()
        {
            base.InitElements();

            choiceRateType.Add(floatingRates);
            choiceRateType.Add(stubRate);
            choiceRateType.Add(stubAmount);

            elements.Add(choiceRateType, 1);
            elements.Add(stubStartDate, 0);
            elements.Add(stubEndDate, 0);
        }

    }
}
