/*
 * Describes dividend terms as an ordered set of child elements, nearly all added with argument 0.
 * The dividend period can be a reference to an effective date, a reference to an end date, or an
 * enumerated period. These three alternatives sit in a protected FpMLChoice that InitElements
 * places between the payment date and the extraordinary dividends reference.
 */
namespace Drasazo.Finance.FpML
{
    public class DividendConditions : FpMLElement
    {


        public DividendConditions()
            : base()
        {

        }



        public override void InitElements()
        {
            base.InitElements();
            // add any extra elements here.  
            elements.Add(dividendReinvestment, 0);
            elements.Add(dividendEntitlement, 0);
            elements.Add(dividendAmount, 0);
            elements.Add(dividendPaymentDate, 0);


            // The alternatives are filled into the choice before the choice itself is added to
            // elements. It is the only entry here added with argument 1.
            choiceDividendPeriod.Add(dividendPeriodEffectiveDate);
            choiceDividendPeriod.Add(dividendPeriodEndDate);
            choiceDividendPeriod.Add(dividendPeriod);


            elements.Add(choiceDividendPeriod, 1);
            elements.Add(extraOrdinaryDividends, 0);
            elements.Add(excessDividendAmount, 0);
            elements.Add(paymentCurrency, 0);
            elements.Add(dividendFxTriggerDate, 0);
            elements.Add(interestAccrualsMethod, 0);
        }


        public FpMLBool dividendReinvestment = new FpMLBool("dividendReinvestment");
        public FpMLEnum dividendEntitlement = new FpMLEnum ("dividendEntitlement", typeof(DividendEntitlementEnum) );
        public FpMLEnum dividendAmount = new FpMLEnum("dividendAmount", typeof(DividendAmountTypeEnum));
        public DividendPaymentDate dividendPaymentDate = new DividendPaymentDate();


        protected FpMLChoice choiceDividendPeriod = new FpMLChoice("choiceDividendPeriod");
        public Reference dividendPeriodEffectiveDate = new Reference("dividendPeriodEffectiveDate");
        public Reference dividendPeriodEndDate = new Reference("dividendPeriodEndDate");
        public FpMLEnum dividendPeriod = new FpMLEnum ("dividendPeriod", typeof(DividendPeriodEnum) );

        public Reference	extraOrdinaryDividends	= new Reference("extraOrdinaryDividends");

        /// <summary>
        /// Shares DividendAmountTypeEnum with dividendAmount, so both take the same set of values.
        /// </summary>
        public FpMLEnum	excessDividendAmount	= new FpMLEnum ("excessDividendAmount", typeof(DividendAmountTypeEnum));
        public PaymentCurrency	paymentCurrency	= new PaymentCurrency();
        /// <summary>
        /// Reuses DividendPaymentDate under the tag dividendFxTriggerDate, so it offers the same
        /// choice between a date reference and an adjustable date.
        /// </summary>
        public DividendPaymentDate	dividendFxTriggerDate	= new DividendPaymentDate("dividendFxTriggerDate");
        public InterestAccrualsCompoundingMethod interestAccrualsMethod = new InterestAccrualsCompoundingMethod("interestAccrualsMethod");
    }
}
