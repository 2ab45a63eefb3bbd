/*
 * An exercise fee between payer and receiver party references, tied to a notional reference. The
 * fee is given either as an amount or as a rate and is paid on a relative date offset.
 */
namespace Drasazo.Finance.FpML
{
    public class ExerciseFee : FpMLElement
    {
        public Reference payerPartyReference = new Reference("payerPartyReference");
        public Reference receiverPartyReference = new Reference("receiverPartyReference");
        public Reference notionalReference = new Reference("notionalReference");

        public ExerciseFee()
            : base()
        { }

        protected FpMLChoice choiceFeeType = new FpMLChoice("choiceFeeType");
        public FpMLDecimal feeAmount = new FpMLDecimal("feeAmount");
        public FpMLDecimal feeRate = new FpMLDecimal("feeRate");
        public RelativeDateOffset feePaymentDate = new RelativeDateOffset("feePaymentDate");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(payerPartyReference, 1);
            elements.Add(receiverPartyReference, 1);
            elements.Add(notionalReference, 1);
            // feeAmount and feeRate are alternatives in one choice, added with argument 1 after
            // the three references and before the payment date.
            choiceFeeType.Add(feeAmount);
            choiceFeeType.Add(feeRate);
            elements.Add(choiceFeeType, 1);
            elements.Add(feePaymentDate, 1);
        }
    }
}
