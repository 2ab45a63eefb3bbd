/*
 * Models the European-style equity exercise. Unlike the American and Bermuda variants, it derives
 * directly from Exercise and declares its own expiration date and expiration time fields, which
 * are registered after the base children.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

 
    /// <summary>
    /// EquityEuropeanExercise
    /// </summary>
    public class EquityEuropeanExercise:Exercise
    {
        /// <summary>
        /// EquityExercise's rule eqd-15 compares this date's unadjusted date with the valuation
        /// date.
        /// </summary>
        public AdjustableOrRelativeDate expirationDate = new AdjustableOrRelativeDate("expirationDate");
        public FpMLEnum equityExpirationTimeType = new FpMLEnum("equityExpirationTimeType",typeof(TimeTypeEnum));
        public BusinessCenterTime equityExpirationTime = new BusinessCenterTime("equityExpirationTime");
        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {      
            base.InitElements();
            elements.Add(expirationDate, 1);
            elements.Add(equityExpirationTimeType, 1);
            elements.Add(equityExpirationTime, 0);
        }
    }
}
