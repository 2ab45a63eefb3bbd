/*
 * Holds a currency, a decimal amount and a priceExpression value tied to PriceExpressionEnum. It
 * registers them as child elements after the base registrations, with currency flagged 0 and the
 * other two flagged 1.
 */
namespace Drasazo.Finance.FpML
{
    public class ActualPrice : FpMLElement
    {
        public ActualPrice() { }
        public ActualPrice(string name) : base(name) { }

        public Currency currency = new Currency();
        public FpMLDecimal amount = new FpMLDecimal("amount");
        public FpMLEnum priceExpression = new FpMLEnum("priceExpression", typeof(PriceExpressionEnum));

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(currency, 0);
            elements.Add(amount, 1);
            elements.Add(priceExpression, 1);
        }
    }
}
