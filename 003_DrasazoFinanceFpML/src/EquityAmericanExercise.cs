/*
 * Models the American-style equity exercise on top of the shared American exercise. It adds a time
 * type, an expiration time and multiple-exercise children, plus three date and time rules.
 * InitElements registers these children after the base ones. Validate reports rules eqd-1 to eqd-3
 * one at a time through ValidateResult and then runs the base checks. Validate reads the trade
 * date through the third ancestor, so the element must sit inside a Trade before it is validated.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

    /// <summary>
    /// FpML equityAmericanExercise.
    /// </summary>
    public class EquityAmericanExercise:SharedAmericanExercise
    {
        #region - public properties -

        /// <summary>
        /// Read by rule eqd-3: only the text SpecificTime makes a latest exercise time mandatory.
        /// </summary>
        public FpMLEnum latestExerciseTimeType = new FpMLEnum("latestExerciseTimeType", typeof(TimeTypeEnum));
        public FpMLEnum equityExpirationTimeType = new FpMLEnum("equityExpirationTimeType", typeof(TimeTypeEnum));
        public BusinessCenterTime equityExpirationTime = new BusinessCenterTime("equityExpirationTime");
        public EquityMultipleExercise equityMultipleExercise = new EquityMultipleExercise();

        #endregion

        #region - Construction methods -

        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(latestExerciseTimeType,0);
            elements.Add(equityExpirationTimeType, 1); 
            elements.Add(equityExpirationTime, 0);
            elements.Add(equityMultipleExercise, 0);
        }

        #endregion

        public override bool Validate()
        {
            // An element with no data passes at once and reports no rule at all.
            if (!hasData) return true;
            bool isValid = true;
            bool ruleValid = true;
            string msgAnnotation="";
            string ruleID="";

            ruleID = "eqd-1";
            // The cast needs the great-grandparent to be a Trade; an ancestor of any other type
            // makes the cast throw.
            TradeHeader tradeHeader = ((Trade)parent.parent.parent).tradeHeader;

            // eqd-1: a commencement on the trade date itself passes, and one a day earlier fails.
            if (commencementDate.adjustableDate.unadjustedDate >= tradeHeader.tradeDate)
            {
                ruleValid = true;
                msgAnnotation = "commencementDate/adjustableDate/unadjustedDate(" + commencementDate.adjustableDate.unadjustedDate + ") >= tradeDate (" + tradeHeader.tradeDate + ")";
            }
            else
            {
                ruleValid = false;
                msgAnnotation = "commencementDate/adjustableDate/unadjustedDate(" + commencementDate.adjustableDate.unadjustedDate + ") < tradeDate (" + tradeHeader.tradeDate + ")";
            }

            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";

            ruleID = "eqd-2";
            // eqd-2 compares the expiration with the commencement, not with the trade date, so an
            // expiration on the commencement day passes.
            if (expirationDate.adjustableDate.unadjustedDate >= commencementDate.adjustableDate.unadjustedDate)
            {
                ruleValid = true;
                msgAnnotation = "expirationDate/adjustableDate/unadjustedDate(" + expirationDate.adjustableDate.unadjustedDate + ") >= tradeDate";
            }
            else
            {
                ruleValid = false;
                msgAnnotation = "expirationDate/adjustableDate/unadjustedDate(" + expirationDate.adjustableDate.unadjustedDate + ") < tradeDate";
            }
            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";

            ruleID = "eqd-3";
            // The comparison is an exact, case-sensitive string match, so any other time type,
            // including an empty one, passes. latestExerciseTime is inherited from the base class.
            if (latestExerciseTimeType.innerText == "SpecificTime")
            {
                if (latestExerciseTime.hasData)
                {
                    ruleValid = true;
                    msgAnnotation = "lastestExerciseTime has data. (" + latestExerciseTime.hourMinuteTime + ")";
                }
                else
                {
                    ruleValid = false;
                    msgAnnotation = "lastestExerciseTimeType='SpecificTime' but latestExerciseTime has no data";
                }
            }
            else {
                ruleValid = true;
                msgAnnotation = "latestExerciseTimeType = '" + latestExerciseTimeType.innerText + "'";            
            }
            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";

            // The single & evaluates both operands, so base.Validate always runs and reports its
            // own rules, even after a rule here has failed.
            return isValid & base.Validate();
        }    
    }
}
