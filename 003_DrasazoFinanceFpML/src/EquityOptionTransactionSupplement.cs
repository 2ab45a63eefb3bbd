/*
 * Models the short-form equity option transaction supplement: the short-form equity derivative
 * base plus three boolean switches and a method of adjustment. All four are added with flag 0
 * after the inherited children, whereas the long-form base registers its own methodOfAdjustment
 * with flag 1.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

    #region type EquityOptionTransactionSupplement

    /// <summary>
    /// EquityOptionTransactionSupplement
    /// </summary>
    public class EquityOptionTransactionSupplement:EquityDerivativeShortFormBase
    {

        public FpMLBool exchangeLookAlike = new FpMLBool("exchangeLookAlike");
        public FpMLBool exchangeTradedContractNearest = new FpMLBool("exchangeTradedContractNearest");
        public FpMLBool multipleExchangeIndexAnnexFallback = new FpMLBool("multipleExchangeIndexAnnexFallback");
        /// <summary>
        /// Bound to MethodOfAdjustmentEnum, the same enum type the long-form base uses for its
        /// field of the same name.
        /// </summary>
        public FpMLEnum methodOfAdjustment=new FpMLEnum("methodOfAdjustment",typeof(MethodOfAdjustmentEnum));
        
        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {
            base.InitElements(); 
            elements.Add(exchangeLookAlike, 0);
            elements.Add(exchangeTradedContractNearest, 0);
            elements.Add(multipleExchangeIndexAnnexFallback, 0);
            elements.Add(methodOfAdjustment, 0);
        }
    }

    #endregion
}
