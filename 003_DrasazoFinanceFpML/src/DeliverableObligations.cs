/*
 * Extends Obligations with deliverable-specific characteristics, all appended after the inherited
 * elements. Validate adds rule cd-34: when the inherited category is ReferenceObligationsOnly, no
 * other registered element, whether inherited or added here, may carry data. The Obligations
 * validation runs afterwards.
 */
using System;

namespace Drasazo.Finance.FpML
{
	// DeliverableObligations

    public class DeliverableObligations : Obligations
	{
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(accruedInterest, 0);//@
            elements.Add(assignableLoan, 0);//@
            elements.Add(consentRequiredLoan, 0);//@
            elements.Add(directLoanParticipation, 0);//@
            elements.Add(transferable, 0);//@
            elements.Add(maximumMaturity, 0);//@
            elements.Add(acceleratedOrMatured, 0);//@
            elements.Add(notBearer, 0);//@
            elements.Add(indirectLoanParticipation);//@
        }

        public FpMLBool accruedInterest = new FpMLBool("accruedInterest");
        public PCDeliverableObligationCharac assignableLoan = new PCDeliverableObligationCharac("assignableLoan");
        public PCDeliverableObligationCharac consentRequiredLoan = new PCDeliverableObligationCharac("consentRequiredLoan");
        public LoanParticipation directLoanParticipation = new LoanParticipation("directLoanParticipation");
        public Empty transferable = new Empty("transferable");
        public Interval maximumMaturity = new Interval("maximumMaturity");
        public Empty acceleratedOrMatured = new Empty("acceleratedOrMatured");
        public Empty notBearer = new Empty("notBearer");
        public LoanParticipation indirectLoanParticipation = new LoanParticipation("indirectLoanParticipation");

        /// <summary>
        /// use rules from http://www.fpml.org/2003/ISDACreditDerivativesDefinitions-V1-2/xsd/fpml-cd-5-3.xsd
        /// </summary>
        /// <summary>
        /// <para>#3.1.41 Data Type
        /// states that this product type applies only when there are no more than one ReferenceObligation.</para>
        /// <para>#3.2.1	Reference Obligation(s)
        /// states that this product type applies only when there are more than one ReferenceObligations.</para>
        /// </summary>
        public override bool Validate()
        {
            // Deliverable obligations without data skip cd-34 and the base checks entirely and
            // count as valid.
            if (!hasData) return true;
            bool isValid = true;
            bool check = true;
            string result = "";
            string ruleID = "";

            //: 3.1.41 cd-34
            ruleID = "cd-34";
            // Example: category ReferenceObligationsOnly with both notSubordinated and listed
            // carrying data produces two failure reports, one per element, and check stays false.
            // Any other category passes without looking at the remaining elements.
            if (category.innerText == "ReferenceObligationsOnly")
            {
                check = true;
                // The loop walks every registered entry, inherited ones included, and matches
                // category by its tagName.
                foreach (FpMLBase b in this.elements)
                {
                    if (b.tagName != "category" & b.hasData)
                    {
                        check = false;
                        isValid &= check;
                        result = "category is '" + category.innerText + "' but " + b.tagName + " has data.";
                        // Failures use the overload that also passes this element, and one report
                        // is made for each offending element.
                        ValidateResult(this, ruleID, check, result);
                    }
                }
                if (check)
                {
                    result = "category is '" + category.innerText + "' and no other elements has data.";
                    ValidateResult(this, ruleID, check, result);
                    // A pass is reported here through both overloads and then once more after the
                    // if-else.
                    ValidateResult(ruleID, check, result);
                }
            }
            else
            {
                check = true;
                result = "category is '" + category.innerText + "'.";
                ValidateResult(ruleID, check, result);
            }
            // Reports the rule's final outcome under cd-34. On failure, result still holds the
            // message for the last offending element found.
            ValidateResult(ruleID, check, result);
            isValid &= check;
            result = "";

            // The & lets the inherited validation run whatever the cd-34 outcome.
            return isValid & base.Validate();
        }
	}
}
