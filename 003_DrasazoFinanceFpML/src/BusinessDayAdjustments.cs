/*
 * Holds a business day convention, an optional business centre choice and an id attribute. It
 * renders them as indented HTML and checks that centres appear exactly when a real convention is
 * set. Validate reports its outcome as rule shared-1 through FpMLDocument.rules, then combines it
 * with the inherited validation.
 */
namespace Drasazo.Finance.FpML
{
    public class BusinessDayAdjustments : FpMLElement
    {
        public BusinessDayAdjustments() : base()
        {

        }

        public BusinessDayAdjustments(string name)
            : base(name)
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");

            // add any extra elements here.  
            elements.Add(businessDayConvention, 1);
            elements.Add(choiceBusinessCenter, 1 );
        }

        // shema inner elements
        public FpMLEnum businessDayConvention = new FpMLEnum ("businessDayConvention", typeof(BusinessDayConventionEnum) );
        public ChoiceBusinessCenter choiceBusinessCenter = new ChoiceBusinessCenter();


        /// <summary>
        /// The convention is always written on its own line; the business centre line is added only
        /// when the choice holds data.
        /// </summary>
        public override string htmlChildren(bool isEdit, bool isTable)//isTable is ignored for this element
        {

            string res = ""; 

            // The shared static FpMLBase.indentHTML is raised by 3 for the child lines and lowered
            // by the same amount before returning. The two changes must stay paired, or output
            // rendered later through the same counter would be indented differently.
            FpMLBase.indentHTML += 3;

            res = "<BR>" + htmlIndent + businessDayConvention.htmlString(isEdit);
            if (choiceBusinessCenter.choice.hasData)
            {
                res = res + "<br>" + htmlIndent + choiceBusinessCenter.htmlString(isEdit);
            }

            FpMLBase.indentHTML -= 3;

            return res;

        }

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

            // Centres present must match a convention other than NONE, NotApplicable or empty. Any
            // mismatch reports a failure, with the convention text in the reason, e.g.
            // "businessCenter has data but businessDayConvention is NONE".
            b = choiceBusinessCenter.businessCentersReference.hasData | choiceBusinessCenter.businessCenters.hasData;
            businessCenterAndNone = businessDayConvention.innerText != "NONE" & businessDayConvention.innerText != "NotApplicable" & businessDayConvention.innerText.Length > 0;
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

            ruleID = "shared-1";
            FpMLDocument.rules.ValidateResult(this, ruleID, b, reason);
            res &= b;
            reason = "";


            // The non-short-circuit & runs base.Validate() even when shared-1 has failed.
            return res & base.Validate();

        }



    }
}
