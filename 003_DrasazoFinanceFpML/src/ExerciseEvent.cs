/*
 * Holds one exercise event of five adjusted dates. The exercise date and the relevant swap
 * effective date are added with 1; the cash settlement valuation date, cash settlement payment
 * date and exercise fee payment date are added with 0. No attribute or validation is added here.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class ExerciseEvent : FpMLElement
    {
    public FpMLDate adjustedExerciseDate = new FpMLDate("adjustedExerciseDate");
    public FpMLDate adjustedRelevantSwapEffectiveDate = new FpMLDate("adjustedRelevantSwapEffectiveDate");
    public FpMLDate adjustedCashSettlementValuationDate = new FpMLDate("adjustedCashSettlementValuationDate");
    public FpMLDate adjustedCashSettlementPaymentDate = new FpMLDate("adjustedCashSettlementPaymentDate");
    public FpMLDate adjustedExerciseFeePaymentDate = new FpMLDate("adjustedExerciseFeePaymentDate");
    public ExerciseEvent()
    {
    }
    public override void InitElements()
    {
        base.InitElements();
        elements.Add(adjustedExerciseDate,1);
        elements.Add(adjustedRelevantSwapEffectiveDate,1);
        elements.Add(adjustedCashSettlementValuationDate,0);
        elements.Add(adjustedCashSettlementPaymentDate,0);
        elements.Add(adjustedExerciseFeePaymentDate,0);
    }
    }
}
