/*
 * Collects the fee leg of a credit default swap: initial, single and periodic payments and a
 * market fixed rate. Each is registered with 0, so any of them may be absent.
 */
namespace Drasazo.Finance.FpML
{
	// FeeLeg

    public class FeeLeg : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(initialPayment, 0);//@
            elements.Add(singlePayment, 0);//@
            elements.Add(periodicPayment, 0);//@
            elements.Add(marketFixedRate, 0);//@
        }

        public InitialPayment initialPayment = new InitialPayment();//@
        public SinglePayment singlePayment = new SinglePayment();//@
        public PeriodicPayment periodicPayment = new PeriodicPayment();//@
        public FpMLDecimal marketFixedRate = new FpMLDecimal("marketFixedRate");//@

        /// <summary>
        /// Adds no rules of its own and delegates validation to the base class.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate();
        }
	}
}
