/*
 * Extends the underlying-asset registrations with ten bond children, all flagged 0. They are
 * appended after base.InitElements in a fixed order: exchange, issuer, seniority, coupon type and
 * rate, maturity, par and face values, payment frequency and day count.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Bond.
	/// </summary>
	public class Bond:UnderlyingAsset
	{
		public Bond()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(relatedExchangeId,0);
			elements.Add(issuerName,0);
		    elements.Add(seniority,0);
			elements.Add(couponType,0);
			elements.Add(couponRate,0);
			elements.Add(maturity,0);
			elements.Add(parValue,0);
			elements.Add(faceAmount,0);
			elements.Add(paymentFrequency,0);
			elements.Add(dayCountFraction,0);
		}
		public ExchangeId relatedExchangeId = new ExchangeId("relatedExchangeId");
		public FpMLString issuerName = new FpMLString("issuerName");
		public CreditSeniority seniority = new CreditSeniority("seniority");
		public CouponType couponType = new CouponType();
		public FpMLDecimal couponRate = new FpMLDecimal("couponRate");
		/// <summary>
		/// maturity is typed FpMLDate but holds an FpMLDateTime. The assignment compiles only
		/// because FpMLDateTime derives from FpMLDate.
		/// </summary>
		public FpMLDate maturity = new FpMLDateTime("maturity");
		public FpMLDecimal parValue = new FpMLDecimal("parValue");
		public FpMLDecimal faceAmount = new FpMLDecimal("faceAmount");
		public Interval paymentFrequency = new Interval("paymentFrequency");
        public DayCountFraction dayCountFraction = new DayCountFraction();
	    }
}
