/*
 * The scheduled form of an exercise fee: the same three references and payment date offset, but
 * the fee is chosen between an amount schedule and a rate schedule.
 */
namespace Drasazo.Finance.FpML
{
    public class ExerciseFeeSchedule : FpMLElement
    {
        public ExerciseFeeSchedule()
            : base()
        {
        }

        public ExerciseFeeSchedule(string name)
            : base(name)
        { }
        public Reference payerPartyReference = new Reference("payerPartyReference");
        public Reference receiverPartyReference = new Reference("receiverPartyReference");
        public Reference notionalReference = new Reference("notionalReference");

        protected FpMLChoice choiceFeeSchedule = new FpMLChoice("choiceFeeSchedule");
        public AmountSchedule feeAmountSchedule = new AmountSchedule("feeAmountSchedule");
        public Schedule feeRateSchedule = new Schedule("feeRateSchedule");


        public RelativeDateOffset feePaymentDate = new RelativeDateOffset("feePaymentDate");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(payerPartyReference, 1);
            elements.Add(receiverPartyReference, 1);
            elements.Add(notionalReference, 1);

            // The two schedules are grouped in choiceFeeSchedule, which is added with argument 1
            // between the notional reference and the payment date. Every entry in this element
            // uses argument 1.
            choiceFeeSchedule.Add(feeAmountSchedule);
            choiceFeeSchedule.Add(feeRateSchedule);
            elements.Add(choiceFeeSchedule, 1);
            elements.Add(feePaymentDate, 1);
        }

    }
}
