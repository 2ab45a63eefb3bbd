/*
 * Models an equity option termination as two children, the payment date of the settlement amount
 * and the amount itself, both registered with flag 1 after the base children.
 */
namespace Drasazo.Finance.FpML
{
    #region EquityOptionTermination

    /// <summary>
    /// EquityOptionTermination
    /// </summary>
    public class EquityOptionTermination : FpMLElement
    {
        public AdjustableDate settlementAmountPaymentDate = new AdjustableDate("settlementAmountPaymentDate");
        public Money settlementAmount = new Money("settlementAmount");

        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(settlementAmountPaymentDate, 1);
            elements.Add(settlementAmount, 1);
        }
    }

    #endregion
}
