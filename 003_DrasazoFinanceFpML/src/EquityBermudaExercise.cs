/*
 * Models the Bermuda-style equity exercise: a shared American exercise plus a list of exercise
 * dates, time-type fields and multiple-exercise limits. InitElements registers the date list and
 * the other children after the base ones. Validate runs rules eqd-4 to eqd-10 and reports each
 * through ValidateResult. These check the commencement against the trade date, the expiration
 * against the commencement, the latest exercise time, the order and uniqueness of the listed
 * dates, and the first and last listed dates against the commencement and expiration. Validate
 * reads the trade header through the third ancestor and finishes with the base class checks.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives

    using System;

    #endregion

    /// <summary>
    /// FpML equityBermudaExercise.
    /// </summary>
    public class EquityBermudaExercise:SharedAmericanExercise
    {
        #region - public properties -

        /// <summary>
        /// Source of the dates checked by eqd-7 to eqd-10; the rules read its date collection in
        /// list order, not sorted.
        /// </summary>
        public DateList bermudaExerciseDates = new DateList("bermudaExerciseDates");
        public FpMLEnum latestExerciseTimeType = new FpMLEnum("latestExerciseTimeType", typeof(TimeTypeEnum));
        public FpMLEnum equityExpirationTimeType = new FpMLEnum("equityExpirationTimeType",typeof(TimeTypeEnum));
        public BusinessCenterTime equityExpirationTime = new BusinessCenterTime("equityExpirationTime");
        /// <summary>
        /// Built with an explicit element name, unlike the American exercise, which uses the
        /// parameterless constructor.
        /// </summary>
        public EquityMultipleExercise equityMultipleExercise=new EquityMultipleExercise("equityMultipleExercise");

        #endregion

        #region - Construction methods -

        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();         
            elements.Add(bermudaExerciseDates, 1);
            elements.Add(latestExerciseTimeType, 0);
            elements.Add(equityExpirationTimeType, 1);
            elements.Add(equityExpirationTime,0);
            elements.Add(equityMultipleExercise, 0);
        }

        #endregion

        public override bool Validate()
        {
            // An element with no data passes at once and reports no rule.
            if (!hasData) return true;
            bool isValid = true;
            bool ruleValid = true;
            // Tracks uniqueness (eqd-10) apart from ordering (eqd-7), so both rules can be
            // reported from the same pass over the dates.
            bool valid = true;
            string msgAnnotation = "", ruleID = "";

            ruleID = "eqd-4";
            // The cast needs the great-grandparent to be a Trade; an ancestor of any other type
            // makes the cast throw.
            TradeHeader tradeHeader= ((Trade)parent.parent.parent).tradeHeader;

            // eqd-4 is the same check as the American exercise's eqd-1: a commencement on the
            // trade date passes.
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

            ruleID = "eqd-5";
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

            ruleID = "eqd-6";
            // eqd-6 mirrors the American eqd-3: only an exact SpecificTime demands a latest
            // exercise time.
            if (latestExerciseTimeType.innerText == "SpecificTime")
            {
                if (latestExerciseTime.hasData)
                {
                    ruleValid = true;
                    msgAnnotation = "lastestExerciseTime has data. (" + latestExerciseTime.hourMinuteTime+")";
                }
                else
                {
                    ruleValid = false;
                    msgAnnotation = "lastestExerciseTimeType='SpecificTime' but latestExerciseTime has no data";
                }
            }
            else {
                ruleValid = true;
                msgAnnotation = "latestExerciseTimeType = '" + latestExerciseTimeType.innerText+"'";            
            }
            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";

            // ruleValid is reset here because eqd-6 may have left it false, and the summary after
            // the loop relies on it starting true.
            ruleValid = true;
            valid = true;
            ruleID = "eqd-7";
            // The first listed date is compared with this starting value: a first date earlier
            // than it counts as out of order, and one equal to it counts as a duplicate.
            DateTime previousDate = new DateTime( 1900,1,1);
 
            // Each adjacent pair is compared once. With dates D1 < D2, the list D1, D2, D2 reports
            // a failed eqd-10 for the repeat, and D2, D1 reports a failed eqd-7. An empty list
            // runs no iteration, so both rules pass.
            foreach (FpMLDate date in bermudaExerciseDates.date)
            {
                // Every out-of-order pair is reported as its own failed eqd-7 result, so one list
                // can produce several failures.
                if (date < previousDate)
                {
                    ruleValid = false;
                    msgAnnotation = "The dates in bermudanExerciseDates/date are not in order. " + previousDate.ToShortDateString() + " before " + date;
                    ruleID = "eqd-7";
                    ValidateResult(ruleID, ruleValid, msgAnnotation);
                    isValid &= ruleValid;
                    msgAnnotation = "";
                }
                // Equal neighbours fail eqd-10 but not eqd-7, because strict < does not hold. This
                // failure reaches isValid only through valid after the loop.
                if (date == previousDate)
                {
                    valid = false;
                    msgAnnotation = "The dates in bermudanExerciseDates/date is not unique. " + date;
                    ruleID = "eqd-10";
                    ValidateResult(ruleID, valid, msgAnnotation);
                    msgAnnotation = "";
                }
                // Only the immediately preceding date is kept. A repeat separated by another date
                // (D1, D2, D1) is therefore caught as out of order, not as a duplicate.
                previousDate = date;
            }

            // The passing result is reported only when no pair failed, so each rule yields either
            // one pass or one or more failures.
            if (ruleValid)
            {
                ruleID = "eqd-7";
                msgAnnotation = "The dates in bermudanExerciseDates/date are in order.";
                ValidateResult(ruleID, ruleValid, msgAnnotation);
            }

            if (valid)
            {
                ruleID = "eqd-10";
                msgAnnotation = "The dates in bermudanExerciseDates/date are unique.";
                ValidateResult(ruleID, valid, msgAnnotation);
            }

            isValid &= ruleValid & valid;
            msgAnnotation = "";

            ruleID = "eqd-8";
            // The first listed date must be strictly after the commencement date. Equal dates
            // fail, and so does a list with no date.
            DateTime tempDate = bermudaExerciseDates.date.Count > 0 ? (DateTime)bermudaExerciseDates.date[0] : DateTime.MinValue;
      
            if (tempDate <= commencementDate.adjustableDate.unadjustedDate)
            {
                ruleValid = false;
                msgAnnotation = "The first date in bermudanExerciseDates is not greater than commencementDate/adjustableDate/unadjustedDate.";
            }
            else
            {
                ruleValid = true;
                msgAnnotation = "The first date in bermudanExerciseDates is greater than commencementDate/adjustableDate/unadjustedDate.";
            }
            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";

            ruleID = "eqd-9";
            // The last listed date may equal the expiration date, but it may not be later. A list
            // with no date has no last date and passes.
            tempDate = bermudaExerciseDates.date.Count > 0 ? (DateTime)bermudaExerciseDates.date[bermudaExerciseDates.date.Count - 1] : DateTime.MinValue;


            // With an empty list, tempDate is DateTime.MinValue, and the message then prints that
            // value as the last date.
            if (tempDate > expirationDate.adjustableDate.unadjustedDate)
            {
                ruleValid = false;
                msgAnnotation = "The last date (" + tempDate.ToShortDateString() + ") in bermudanExerciseDates is greater than expirationDate/adjustableDate/unadjustedDate (" + expirationDate.adjustableDate.unadjustedDate + ").";
            }
            else
            {
                ruleValid = true;
                msgAnnotation = "The last date (" + tempDate.ToShortDateString() + ") in bermudanExerciseDates is not greater than expirationDate/adjustableDate/unadjustedDate (" + expirationDate.adjustableDate.unadjustedDate + ").";
            }

            ValidateResult(ruleID, ruleValid, msgAnnotation);

            isValid &= ruleValid;
            msgAnnotation = "";

            // The single & makes base.Validate run even after a rule here has failed.
            return isValid & base.Validate();
        }
    }
}
