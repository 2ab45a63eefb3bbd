/*
 * Models a prepayment as payer and receiver references, a prepayment flag, an amount and a date,
 * each registered with flag 1 after the base children. EquityExercise offers it as the alternative
 * to automaticExercise in its payment choice.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion
 
    #region type PrePayment

    /// <summary>
    /// PrePayment
    /// </summary>
    public class PrePayment:FpMLElement
    {
        public Reference payerPartyReference = new Reference("payerPartyReference");
        public Reference receiverPartyReference = new Reference("receiverPartyReference");
        /// <summary>
        /// Boolean child that shares its name with the class; it is separate from the PrePayment
        /// object EquityExercise holds.
        /// </summary>
        public FpMLBool prePayment = new FpMLBool("prePayment");
        public Money prePaymentAmount = new Money("prePaymentAmount");
        public AdjustableDate prePaymentDate = new AdjustableDate("prePaymentDate");

        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {     
            base.InitElements();
            elements.Add(payerPartyReference, 1);
            elements.Add(receiverPartyReference, 1);
            elements.Add(prePayment, 1);
            elements.Add(prePaymentAmount, 1);
            elements.Add(prePaymentDate, 1);
        }
    }
    #endregion
}
