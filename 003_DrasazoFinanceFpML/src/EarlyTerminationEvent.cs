/*
 * Holds one early termination event: an id attribute and five adjusted dates, where the exercise
 * fee payment date is added with 0 and the others with 1. Validate requires exercise not after
 * cash settlement valuation, valuation not after early termination, and exercise not after
 * termination. Each result goes to ValidateResult with a message that shows both dates, and the
 * outcome is combined with the base check.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class EarlyTerminationEvent : FpMLElement
    {
    /// <summary>
    /// The fields are typed FpMLDate but hold FpMLDateTime instances. The comparison operators and
    /// (string) casts in Validate are C# operators, chosen by the declared FpMLDate type.
    /// </summary>
    public FpMLDate adjustedExerciseDate=new FpMLDateTime("adjustedExerciseDate");
    public FpMLDate adjustedEarlyTerminationDate=new FpMLDateTime("adjustedEarlyTerminationDate");
    public FpMLDate adjustedCashSettlementValuationDate=new FpMLDateTime("adjustedCashSettlementValuationDate");
    public FpMLDate adjustedCashSettlementPaymentDate=new FpMLDateTime("adjustedCashSettlementPaymentDate");
    public FpMLDate adjustedExerciseFeePaymentDate=new FpMLDateTime("adjustedExerciseFeePaymentDate");
    public EarlyTerminationEvent()
    {
    }
    public override void InitElements()
    {
        base.InitElements();
        attributes.Add("id");
        elements.Add(adjustedExerciseDate,1);
        elements.Add(adjustedEarlyTerminationDate,1);
        elements.Add(adjustedCashSettlementValuationDate,1);
        elements.Add(adjustedCashSettlementPaymentDate,1);
        elements.Add(adjustedExerciseFeePaymentDate,0);
    }

    public override bool Validate()
    {
        // With no data, no rule runs and base.Validate is skipped.
        if (!hasData) return true;

        bool valid;
        bool valid_EarlyTerminationEvent = true;
        string ruleID = "";
        string message = "";
        
        //ird-39
        if (this.adjustedExerciseDate <= this.adjustedEarlyTerminationDate)
        {
            valid=true;
            // Example: exercise 2024-05-01, valuation 2024-05-03 and termination 2024-05-07 pass
            // ird-39, ird-40 and ird-41. Moving the valuation to 2024-05-08 still passes ird-40
            // but fails ird-41.
            message = "adjustedExerciseDate(" + this.adjustedExerciseDate.innerText + ") <= adjustedEarlyTerminationDate (" + (string)this.adjustedEarlyTerminationDate + ")";
        }else
        {
            valid = false;
            message = "adjustedExerciseDate(" + this.adjustedExerciseDate.innerText + ") > adjustedEarlyTerminationDate (" + (string)this.adjustedEarlyTerminationDate+ ")";
        }
        ruleID = "ird-39";
        ValidateResult(ruleID, valid, message);
        valid_EarlyTerminationEvent &= valid;
        message = "";

        //ird-40
        if (this.adjustedExerciseDate <= this.adjustedCashSettlementValuationDate)
        {
            valid = true;
            message = "adjustedExerciseDate(" + this.adjustedExerciseDate.innerText + ") <= adjustedCashSettlementValuationDate (" + (string)this.adjustedCashSettlementValuationDate + ")";
        }
        else
        {
            valid = false;
            message = "adjustedExerciseDate(" + this.adjustedExerciseDate.innerText + ") > adjustedCashSettlementValuationDate (" + (string)this.adjustedCashSettlementValuationDate + ")";
        }
        // No rule here is skipped for missing dates, and nothing catches exceptions, so anything
        // thrown by a comparison leaves Validate.
        ruleID = "ird-40";
        ValidateResult(ruleID, valid, message);
        valid_EarlyTerminationEvent &= valid;
        message = "";

        //ird-41
        if (this.adjustedCashSettlementValuationDate <= this.adjustedEarlyTerminationDate)
        {
            valid = true;
            message = "adjustedCashSettlementValuationDate(" + this.adjustedCashSettlementValuationDate.innerText + ") <= adjustedEarlyTerminationDate (" + (string)this.adjustedEarlyTerminationDate + ")";
        }
        else
        {
            valid = false;
            message = "adjustedCashSettlementValuationDate(" + this.adjustedCashSettlementValuationDate.innerText + ") > adjustedEarlyTerminationDate (" + (string)this.adjustedEarlyTerminationDate + ")";
        }
        ruleID = "ird-41";
        ValidateResult(ruleID, valid, message);
        valid_EarlyTerminationEvent &= valid;
        message = "";
        
        // The & keeps base.Validate running even after a rule has failed.
        return valid_EarlyTerminationEvent & base.Validate();
    }
    }
}
