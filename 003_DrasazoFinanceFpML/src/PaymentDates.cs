/*
 * Defines a payment schedule: a reference to either calculation period dates or reset dates, a
 * frequency, optional first and last regular payment dates, the relative-to setting, an offset and
 * business day adjustments. Validate checks the two optional dates against each other and against
 * the frequency, but only when both are present, then runs the base checks.
 */
using System;


namespace Drasazo.Finance.FpML
{
    public class PaymentDates : FpMLElement
    {
        /// <summary>
        /// Groups the two date references as alternatives under a single registered element.
        /// </summary>
        protected FpMLChoice choiceDateReference = new FpMLChoice("choiceDateReference");
        public Reference calculationPeriodDatesReference = new Reference("calculationPeriodDatesReference");
        public Reference resetDatesReference = new Reference("resetDatesReference");
        public Interval paymentFrequency = new Interval("paymentFrequency");
        public FpMLDate firstPaymentDate = new FpMLDate("firstPaymentDate");
        public FpMLDate lastRegularPaymentDate = new FpMLDate("lastRegularPaymentDate");
        public FpMLEnum payRelativeTo = new FpMLEnum("payRelativeTo", typeof(PayRelativeToEnum));
        public Offset paymentDaysOffset = new Offset("paymentDaysOffset");
        public BusinessDayAdjustments paymentDatesAdjustments = new BusinessDayAdjustments("paymentDatesAdjustments");

        public PaymentDates() : base() { }

        public PaymentDates(string name) : base(name) { }

        public override void InitElements()
        {
            base.InitElements();

            attributes.Add("id");
            choiceDateReference.Add(calculationPeriodDatesReference);
            choiceDateReference.Add(resetDatesReference);
            elements.Add(choiceDateReference);
            elements.Add(paymentFrequency, 1);
            elements.Add(firstPaymentDate, 0);
            elements.Add(lastRegularPaymentDate, 0);
            elements.Add(payRelativeTo, 1);
            elements.Add(paymentDaysOffset, 0);
            elements.Add(paymentDatesAdjustments, 1);
        }
        public override bool Validate()
        {
            if (!hasData) { return true; }
            bool validated = true;
            bool result = true;
            string message = "";
            string ruleId = "";
            #region ird-35
            ruleId = "ird-35";
            // Both dates must have data for ird-35 and ird-36 to run, and & evaluates both hasData
            // flags. If either date is missing, neither rule is reported.
            if (firstPaymentDate.hasData & lastRegularPaymentDate.hasData)
            {
                // ird-35 demands strict order, so equal dates fail just as a later first payment
                // date does.
                if (firstPaymentDate < lastRegularPaymentDate)
                {
                    result = true;
                    message = "firstPaymentDate < lastRegularPaymentDate";
                }
                else
                {
                    result = false;
                    message = "firstPaymentDate >= lastRegularPaymentDate";
                }
                ValidateResult(ruleId, result, message);
                validated &= result;
                message = "";
            #endregion

                #region ird-36
                // ird-36 runs even when ird-35 has failed. It measures the span between the two
                // dates as an Interval and checks it against paymentFrequency, and the message
                // shows the span as multiplier then period. The #endregion above is only a layout
                // marker and does not close the if block.
                Interval period = Interval.CalcInterval(firstPaymentDate, lastRegularPaymentDate);
                ruleId = "ird-36";

                if (period.isMultipleOf(paymentFrequency))
                {
                    result = true;
                    message = "Period defined by firstPaymentDate(" + (string)firstPaymentDate +") and lastRegularPaymentDate(" + (string)lastRegularPaymentDate + ") "+(string)period.periodMultiplier +
                        (string)period.period + " is multiple of paymentFrequency(" + (string)paymentFrequency + ")";
                }
                else
                {
                    result = false;
                    message = "Period defined by firstPaymentDate(" + (string)firstPaymentDate + ") and lastRegularPaymentDate(" + (string)lastRegularPaymentDate + ") " + (string)period.periodMultiplier +
                        (string)period.period + " is not multiple of paymentFrequency(" + (string)paymentFrequency + ")";
                }

                
                ValidateResult(ruleId, result, message);
                validated &= result;
                message = "";
            }
            #endregion

            // The & makes base.Validate run regardless of the rule outcomes.
            return (validated & base.Validate());
        }
    }
}
