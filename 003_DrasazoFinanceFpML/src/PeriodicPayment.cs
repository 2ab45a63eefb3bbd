/*
 * Describes a schedule of periodic payments: the frequency, start and payment dates, the roll
 * convention, and either a fixed amount or a calculation for it. Validate checks that the first
 * payment comes strictly before the last regular payment (cd-31). It then checks that the span
 * between the two is a whole multiple of the payment frequency (cd-33), and finally runs the
 * inherited checks.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class PeriodicPayment : FpMLElement {
	
	public Interval		paymentFrequency= new Interval("paymentFrequency");
	public FpMLDate		firstPeriodStartDate= new FpMLDate("firstPeriodStartDate");
	public FpMLDate		firstPaymentDate= new FpMLDate("firstPaymentDate");
	public FpMLDate		lastRegularPaymentDate= new FpMLDate("lastRegularPaymentDate");
	public FpMLEnum		rollConvention= new FpMLEnum("rollConvention",typeof(RollConventionEnum));
	public FpMLChoice	choiceAmount = new FpMLChoice("choiceAmount");
	public Money		fixedAmount = new Money("fixedAmount");
	public FixedAmountCalculation	fixedAmountCalculation = new FixedAmountCalculation();
	public AdjustedPaymentDates		adjustedPaymentDates = new AdjustedPaymentDates();


	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		elements.Add(paymentFrequency,0);
		elements.Add(firstPeriodStartDate,0);
		elements.Add(firstPaymentDate,0);
		elements.Add(lastRegularPaymentDate,0);
		elements.Add(rollConvention,0);
		
		// Choice
		choiceAmount.Add(fixedAmount);
		choiceAmount.Add(fixedAmountCalculation);
		
		// The amount choice is the only required child here; all the others are optional.
		elements.Add(choiceAmount,1);
		
		elements.Add(adjustedPaymentDates,0);
	}



	public override bool Validate(){

		if (!hasData) return true;

		bool isValid= true;

		bool result=true;
		string msg="";
		string rule="";
		
		rule="cd-31";
		if ((firstPaymentDate.hasData)&&(lastRegularPaymentDate.hasData)){
			// The comparison is strict, so equal dates fail: a schedule whose first payment is
			// also its last regular payment is rejected.
			if (firstPaymentDate<lastRegularPaymentDate){
				result =true;
				msg = "periodicPayment/firstPaymentDate ("+(string)firstPaymentDate+") < periodicPayment/lastRegularPaymentDate ("+(string)lastRegularPaymentDate+").";
			}
			else{
				result = false;
				msg = "periodicPayment/firstPaymentDate ("+(string)firstPaymentDate+") >= periodicPayment/lastRegularPaymentDate ("+(string)lastRegularPaymentDate+").";
			}
		}
		else {
			result=true;
			msg="Either periodicPayment/firstPaymentDate or periodicPayment/lastRegularPaymentDate has no data. ";
		}
		
		// Uses the ValidateResult overload that also receives this element.
		ValidateResult(this,rule,result,msg);
		isValid &= result;
		msg="";
		
		rule = "cd-33";
		Interval periodInterval;
		// Uses the same guard as cd-31; when either date is missing, the frequency is not
		// consulted.
		if ((firstPaymentDate.hasData)&&(lastRegularPaymentDate.hasData)){
			periodInterval = Interval.CalcInterval(firstPaymentDate,lastRegularPaymentDate);
			
			// cd-33 is evaluated even when cd-31 failed, so reversed dates are still measured and
			// reported.
			if (periodInterval.isMultipleOf(paymentFrequency)){
				result=true;
				msg = "The period between firstPaymentDate and lastRegularPaymentDate ("+periodInterval.ToString()+") is multiple of paymentFrequency ("+paymentFrequency.ToString()+").";
			}
			else{
				result=false;
				msg = "The period between firstPaymentDate and lastRegularPaymentDate ("+periodInterval.ToString()+") is NOT multiple of paymentFrequency ("+paymentFrequency.ToString()+").";
			}
		}
		else {
			result=true;
			msg="Either periodicPayment/firstPaymentDate or periodicPayment/lastRegularPaymentDate has no data. ";
		}
		
		ValidateResult(this,rule,result,msg);
		isValid &= result;
		msg="";
		
		return isValid & base.Validate();
	}


};
}  // End of namespace
