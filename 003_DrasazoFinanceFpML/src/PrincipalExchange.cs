/*
 * Records one principal exchange: unadjusted and adjusted dates, the amount, a discount factor and
 * a present value in money. Every child is registered with flag 0 and an id attribute is declared.
 * The class adds no Validate rules of its own, so no date is required here.
 */
namespace Drasazo.Finance.FpML
{
    public class PrincipalExchange : FpMLElement
    {
        public FpMLDate unadjustedPrincipalExchangeDate = new FpMLDate("unadjustedPrincipalExchangeDate");
        public FpMLDate adjustedPrincipalExchangeDate = new FpMLDate("adjustedPrincipalExchangeDate");
        public FpMLDecimal principalExchangeAmount = new FpMLDecimal("principalExchangeAmount");
        public FpMLDecimal discountFactor = new FpMLDecimal("discountFactor");
        public Money presentValuePrincipalExchangeAmount = new Money("presentValuePrincipalExchangeAmount");

        public PrincipalExchange() : base() { }

        public override void InitElements()
        {
            base.InitElements();

            attributes.Add("id");

            elements.Add(unadjustedPrincipalExchangeDate, 0);
            elements.Add(adjustedPrincipalExchangeDate, 0);
            elements.Add(principalExchangeAmount, 0);
            elements.Add(discountFactor, 0);
            elements.Add(presentValuePrincipalExchangeAmount, 0);
        }
    }
}
