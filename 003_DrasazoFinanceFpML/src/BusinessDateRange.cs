/*
 * Extends a date range with a business day convention and a business centre choice, and checks
 * that the two agree. InitElements appends both after the range's own elements. Validate reports
 * rule shared-9 to FpMLDocument.rules and then runs the inherited checks.
 */
namespace Drasazo.Finance.FpML
{
    public class BusinessDateRange : DateRange
    {
        public BusinessDateRange() : base()
        {

        }


        public override void InitElements()
        {
            base.InitElements();
            // add any extra elements here.  
            elements.Add(businessDayConvention, 1);
            elements.Add(choiceBusinessCenter, 1 );
        }

        // shema inner elements
        public FpMLEnum businessDayConvention = new FpMLEnum("businessDayConvention", typeof(BusinessDayConventionEnum));
        public ChoiceBusinessCenter choiceBusinessCenter = new ChoiceBusinessCenter();

        /// <summary>
        /// An element with no data passes without reporting any rule.
        /// </summary>
        public override bool Validate()
        {
            if (!hasData)
            {
                return true;
            }

            bool res = true;
            bool b = true;
            bool businessCenterAndNone = true;
            string reason = "";
            string ruleID = "";

            // b is true when either form of business centre carries data. The next line treats
            // NONE, NotApplicable and an empty convention alike as no real convention.
            b = choiceBusinessCenter.businessCentersReference.hasData | choiceBusinessCenter.businessCenters.hasData;
            businessCenterAndNone = businessDayConvention.innerText != "NONE" & businessDayConvention.innerText != "NotApplicable" & businessDayConvention.innerText.Length > 0;
            // Passes only when both sides agree: FOLLOWING with businessCenters passes, NONE with
            // businessCenters fails, FOLLOWING with no centres fails, and NONE with no centres
            // passes.
            if (b & businessCenterAndNone)
            {
                b = true;
                reason = "Both businessCenters and businessDayConvention has data";
            }
            else if (b)
            {
                b = false; //this is an error
                reason = "businessCenter has data but businessDayConvention is " + businessDayConvention.innerText;
            }
            else if (businessCenterAndNone)
            {
                b = false;
                reason = "businessCenter has no data but businessDayConvention is " + businessDayConvention.innerText;                
			}
			else
			{
                b = true;
                reason = "both businessCenter and businessDayConvention has no data";
			}

            ruleID = "shared-9";
            FpMLDocument.rules.ValidateResult(this, ruleID, b, reason);
            res &= b;
            reason = "";


            // Both operands of & are evaluated, so the inherited checks still run and report after
            // shared-9 has failed.
            return res & base.Validate();

        }



    }

}
