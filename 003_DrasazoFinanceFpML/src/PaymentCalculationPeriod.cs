/*
 * Describes one payment: unadjusted and adjusted dates, either calculation periods or a fixed
 * amount, and an optional discount factor, forecast amount and present value. InitElements
 * declares id and href attributes and registers the children. Validate adds rule ird-34, which
 * requires at least one of the two payment dates, before running the base checks.
 */
namespace Drasazo.Finance.FpML
{
    public class PaymentCalculationPeriod : FpMLElement
    {
        public FpMLDate unadjustedPaymentDate = new FpMLDate("unadjustedPaymentDate");
        public FpMLDate adjustedPaymentDate = new FpMLDate("adjustedPaymentDate");
        /// <summary>
        /// Holds the two amount alternatives as one unit. It is registered with no flag argument,
        /// unlike the other children.
        /// </summary>
        protected FpMLChoice choiceAmountType = new FpMLChoice("choiceAmountType");
        public CalculationPeriods calculationPeriods = new CalculationPeriods();
        public FpMLDecimal fixedPaymentAmount = new FpMLDecimal("fixedPaymentAmount");
        public FpMLDecimal discountFactor = new FpMLDecimal("discountFactor");
        public Money forecastPaymentAmount = new Money("forecastPaymentAmount");
        public Money presentValueAmount = new Money("presentValueAmount");



        public PaymentCalculationPeriod() : base() { }

        public override void InitElements()
        {
            base.InitElements();

            attributes.Add("id");
            attributes.Add("href");

            elements.Add(unadjustedPaymentDate, 0);
            elements.Add(adjustedPaymentDate, 0);
            choiceAmountType.Add(calculationPeriods);
            choiceAmountType.Add(fixedPaymentAmount);
            elements.Add(choiceAmountType);
            elements.Add(discountFactor, 0);
            elements.Add(forecastPaymentAmount, 0);
            elements.Add(presentValueAmount, 0);

        }
        public override string ToXml()
        {
            return base.ToXml();
        }

        public override bool Validate()
        {
            // A period with no data passes at once, without reporting ird-34.
            if (!hasData) { return true; }
            bool validated = true;
            bool result = true;
            string message = "";
            string ruleId = "";
            #region ird-34
            ruleId = "ird-34";
            // ird-34 passes if either date has data. The unadjusted date is tested first, so when
            // both exist the message names only that one. When neither has data, the rule fails.
            if (unadjustedPaymentDate.hasData)
            {
                result = true;
                message = "unadjustedPaymentDate has data.";
            }
            else if (adjustedPaymentDate.hasData)
            {
                result = true;
                message = "adjustedPaymentDate has data.";
            }
            else
            { 
                result = false;
                message = "Both unadjustedPaymentDate and adjustedPaymentDate has no data.";
            }
            ValidateResult(ruleId, result, message);
            validated &= result;
            message = "";
            #endregion

            // The & keeps base.Validate running even when ird-34 has failed.
            return (validated & base.Validate());
        }
    }
}
