/*
 * Models an equity forward: the long-form equity derivative with a forward price added after the
 * inherited children.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

    /// <summary>
    /// Equity forward.
    /// </summary>
    public class EquityForward : EquityDerivativeLongFormBase
    {
        public Money forwardPrice=new Money("forwardPrice");

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(forwardPrice, 0);
        }
    }
}
