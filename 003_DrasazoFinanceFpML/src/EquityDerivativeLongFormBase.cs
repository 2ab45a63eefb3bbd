/*
 * Common base of the long-form equity derivatives; EquityForward and EquityOption derive from it.
 * It adds dividend conditions, an adjustment method, extraordinary events and equity features to
 * the equity derivative base. Its InitElements runs the base registration first. A subclass that
 * calls it therefore gets these four children added after the inherited ones and before its own.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

    /// <summary>
    /// EquityDerivativeLongFormBase
    /// </summary>
    public class EquityDerivativeLongFormBase : EquityDerivativeBase
    {
        public DividendConditions dividendConditions = new DividendConditions();
        public FpMLEnum methodOfAdjustment=new FpMLEnum("methodOfAdjustment",typeof(MethodOfAdjustmentEnum));
        public ExtraordinaryEvents extraordinaryEvents=new ExtraordinaryEvents();
        public OptionFeatures equityFeatures=new OptionFeatures("equityFeatures");
        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {      
            base.InitElements();
            elements.Add(dividendConditions, 0);
            elements.Add(methodOfAdjustment, 1);
            elements.Add(extraordinaryEvents, 1);
            elements.Add(equityFeatures, 0);

        }
    }
}
