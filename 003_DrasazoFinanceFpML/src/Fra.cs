/*
 * Models a forward rate agreement product whose children are registered with the base in a fixed
 * order, all required except the index tenor. Validate adds rule ird-33 on top of the base checks.
 * A Fra with no data passes without evaluating any rule.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class Fra:Product
	{
		public Reference buyerPartyReference = new Reference("buyerPartyReference");
		public Reference sellerPartyReference = new Reference("sellerPartyReference");
		/// <summary>
		/// The effective date is a RequiredIdentifierDate while the termination date is a plain
		/// FpMLDate, and ird-33 compares the two through their overloaded comparison operators.
		/// </summary>
		public RequiredIdentifierDate adjustedEffectiveDate = new RequiredIdentifierDate("adjustedEffectiveDate");
		public FpMLDate adjustedTerminationDate = new FpMLDate("adjustedTerminationDate");
		public AdjustableDate paymentDate = new AdjustableDate("paymentDate");
		public RelativeDateOffset fixingDateOffset = new RelativeDateOffset("fixingDateOffset");
		public DayCountFraction dayCountFraction = new DayCountFraction();
		public FpMLPositiveInt calculationPeriodNumberOfDays = new FpMLPositiveInt("calculationPeriodNumberOfDays");
		public Money notional = new Money("notional");
		public FpMLDecimal fixedRate = new FpMLDecimal("fixedRate");
		public FloatingRateIndex floatingRateIndex = new FloatingRateIndex();
		public Interval indexTenor = new Interval("indexTenor");
		public FpMLEnum fraDiscounting = new FpMLEnum("fraDiscounting", typeof(FraDiscountingEnum));

		public Fra():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(buyerPartyReference, 1);
			elements.Add(sellerPartyReference, 1);
			elements.Add(adjustedEffectiveDate, 1);
			elements.Add(adjustedTerminationDate, 1);
			elements.Add(paymentDate, 1);
			elements.Add(fixingDateOffset, 1);
			elements.Add(dayCountFraction, 1);
			elements.Add(calculationPeriodNumberOfDays, 1);
			elements.Add(notional, 1);
			elements.Add(fixedRate, 1);
			elements.Add(floatingRateIndex, 1);
			elements.Add(indexTenor, 0);
			elements.Add(fraDiscounting, 1);
		}


		public override bool Validate() 
		{
			if (!hasData) 
			{
				return true;
			}
			bool isValid = true;
			bool result = true;
			string message = "";
			string ruleNo = "";
			// Termination must be strictly later, so a termination equal to the effective date
			// fails ird-33. Either way the message records the text of both dates.
			if (adjustedTerminationDate > adjustedEffectiveDate) 
			{
				result = true;
				message = "adjustedTerminationDate("+adjustedTerminationDate.innerText+")>"+
					"adjustedEffectiveDate("+adjustedEffectiveDate.innerText+").";
			} 
			else 
			{
				result = false;
				message = "adjustedTerminationDate("+adjustedTerminationDate.innerText+")<="+
					"adjustedEffectiveDate("+adjustedEffectiveDate.innerText+").";
			}
			ruleNo = "ird-33";
			ValidateResult(ruleNo, result, message);
			isValid &= result;
			message = "";
			// Non-short-circuit & keeps the base validation running and recording results after a
			// failure here.
			return isValid & base.Validate();
		}
	}
}
