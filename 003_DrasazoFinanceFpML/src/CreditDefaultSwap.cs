/*
 * Models a credit default swap as general terms, a fee leg and protection terms, plus an optional
 * choice between cash and physical settlement terms. Validate checks the cross-field rules cd-13
 * to cd-18 on top of the base product checks. It reads values from generalTerms, protectionTerms
 * and cashSettlementTerms, so its results only mean something after those children have been
 * filled. Each rule reports its outcome through ValidateResult with a rule ID and a message. All
 * outcomes are folded into one boolean, and the base validation runs even when a local rule has
 * failed.
 */
using System;

namespace Drasazo.Finance.FpML
{
    // CreditDefaultSwap

    public class CreditDefaultSwap : Product
    {
        /// <summary>
        /// http://www.fpml.org/2003/ISDACreditDerivativesDefinitions-V1-1/xsd/fpml-cd-5-3.xsd
        /// </summary>
        public CreditDefaultSwap()
        {
        }

        /// <summary>
        /// Registers the three main children with 1. The two settlement alternatives are wrapped in
        /// choiceTerms, which is registered with 0, so a swap may carry cash terms, physical terms
        /// or neither.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(generalTerms, 1);//@
            elements.Add(feeLeg, 1);//@
            elements.Add(protectionTerms, 1);//@
            choiceTerms.Add(cashSettlementTerms);
            choiceTerms.Add(physicalSettlementTerms);
            elements.Add(choiceTerms, 0);//@
        }

        public GeneralTerms generalTerms = new GeneralTerms();//@
        public FeeLeg feeLeg = new FeeLeg();//@
        public ProtectionTerms protectionTerms = new ProtectionTerms();//@

        /// <summary>
        /// The wrapper is protected, so callers reach the settlement terms through the two public
        /// fields that follow it.
        /// </summary>
        protected FpMLChoice choiceTerms = new FpMLChoice("choiceTerms");//#
        public CashSettlementTerms cashSettlementTerms = new CashSettlementTerms();
        public PhysicalSettlementTerms physicalSettlementTerms = new PhysicalSettlementTerms();

        /// <summary>
        /// <para>#3.1.43  Cash Settlement Valuation Date For A Blended Market Quotation
        /// defines that this ProductType applies only when there is only one ReferenceObligation.</para>
        /// <para>#3.1.44  Cash Settlement Valuation Date For An Average Blended Market Quotation
        /// defines that this ProductType applies only when there is only one ReferenceObligation.</para>
        /// <para>#3.1.45  Cash Settlement Valuation Date For A Blended Highest Quotation
        /// defines that this ProductType applies only when there is only one ReferenceObligation.</para>
        /// <para>#3.1.46  Cash Settlement Valuation Date For An Average Blended Highest Quotation
        /// defines that this ProductType applies only when there is only one ReferenceObligation.</para>
        /// <para>#3.1.49  Cash Settlement Valuation Time For A Blended Market Quotation
        /// defines that this ProductType applies only when there is only one ReferenceObligation.</para>
        /// <para>#3.1.51  Cash Settlement Valaution Time For A Blended Highest Quotation
        /// defines that this ProductType applies only when there is only one ReferenceObligation.</para>
        /// </summary>
        public override bool Validate()
        {
            // A swap with no data passes without reporting any rule.
            if (!hasData) return true;
            bool isValid = true;
            bool check = true;
            string result = "";
            string ruleID = "";

            //#3.1.43 cd-13
            ruleID = "cd-13";
            // cd-13: the notice's buyer reference is optional. When it is present, its href must
            // match the general terms buyer's href exactly, using ordinal string equality. When it
            // is absent, the rule passes.
            if (protectionTerms.creditEvents.creditEventNotice.notifyingParty.buyerPartyReference.hasData)
            {//if-data
                if (protectionTerms.creditEvents.creditEventNotice.notifyingParty.buyerPartyReference.GetAttribute("href") == generalTerms.buyerPartyReference.GetAttribute("href"))
                {//if
                    check = true;
                    result = "protectionTerms/creditEvents/creditEventNotice/notifyingParty/buyerPartyReference/@href = generalTerms/buyerPartyReference/@href";
                }//if
                else
                {
                    check = false;
                    result = "protectionTerms/creditEvents/creditEventNotice/notifyingParty/buyerPartyReference/@href is not equal to generalTerms/buyerPartyReference/@href";
                }
            }//if-data
            else
            {
                check = true;
                result = "protectionTerms/creditEvents/creditEventNotice/notifyingParty/buyerPartyReference has no data.";
            }
            // isValid accumulates failures. One failing rule makes the method return false, but
            // every later rule still runs and reports.
            ValidateResult(ruleID, check, result);
            isValid &= check;
            result = "";

            //#3.1.44 cd-14
            ruleID = "cd-14";
            // cd-14 applies the same test to the seller reference, comparing it with
            // generalTerms.sellerPartyReference.
            if (protectionTerms.creditEvents.creditEventNotice.notifyingParty.sellerPartyReference.hasData)
            {//if-data
                if (protectionTerms.creditEvents.creditEventNotice.notifyingParty.sellerPartyReference.GetAttribute("href") == generalTerms.sellerPartyReference.GetAttribute("href"))
                {//if
                    check = true;
                    result = "protectionTerms/creditEvents/creditEventNotice/notifyingParty/sellerPartyReference/@href = generalTerms/sellerPartyReference/@href";
                }//if
                else
                {
                    check = false;
                    result = "protectionTerms/creditEvents/creditEventNotice/notifyingParty/sellerPartyReference/@href is not equal to generalTerms/sellerPartyReference/@href";
                }
            }//if-data
            else
            {
                check = true;
                result = "protectionTerms/creditEvents/creditEventNotice/notifyingParty/sellerPartyReference has no data.";
            }
            ValidateResult(ruleID, check, result);
            isValid &= check;
            result = "";

            //#3.1.45 cd-15
            ruleID = "cd-15";

            // cd-15 applies only when there is exactly one reference obligation and a single
            // valuation date. The single & evaluates both sides. Example: one obligation, a single
            // date and AverageMarket fails. Two obligations fall to the passing branch and are
            // judged by cd-17 instead.
            if (generalTerms.referenceInformation.referenceObligation.Count == 1 & cashSettlementTerms.valuationDate.singleValuationDate.hasData)
            {//if-count
                // valuationMethod is matched by exact string equality on its innerText.
                if (cashSettlementTerms.valuationMethod.innerText == "Market")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'Market'";
                }
                else if (cashSettlementTerms.valuationMethod.innerText == "Highest")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'Highest'";
                }
                else
                {
                    check = false;
                    result = "cashSettlementTerms/valuationMethod (" + cashSettlementTerms.valuationMethod.innerText + ") is not 'Market' nor 'Highest'.";
                }
            }//if-count
            else if (generalTerms.referenceInformation.referenceObligation.Count != 1)
            {
                check = true;
                result = "generalTerms/referenceInformation/referenceObligation is not unique.";
            }
            else
            {
                // This branch is reached with exactly one obligation but no single valuation date,
                // for instance when only multiple dates are given, which cd-16 then covers.
                check = true;
                result = "cashSettlementTerms/valuationDate/singleValuationDate has no data.";
            }

            ValidateResult(ruleID, check, result);
            isValid &= check;
            result = "";

            //#3.1.46 cd-16
            ruleID = "cd-16";

            // cd-16: one obligation with multiple valuation dates accepts AverageMarket, Highest
            // or AverageHighest. Any other text fails, including an empty valuationMethod, which
            // shows as empty parentheses in the message.
            if (generalTerms.referenceInformation.referenceObligation.Count == 1 & cashSettlementTerms.valuationDate.multipleValuationDates.hasData)
            {//if-count
                if (cashSettlementTerms.valuationMethod.innerText == "AverageMarket")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'AverageMarket'";
                }
                else if (cashSettlementTerms.valuationMethod.innerText == "Highest")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'Highest'";
                }
                else if (cashSettlementTerms.valuationMethod.innerText == "AverageHighest")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'AverageHighest'";
                }
                else
                {
                    check = false;
                    result = "cashSettlementTerms/valuationMethod (" + cashSettlementTerms.valuationMethod.innerText + ") is not 'Market', 'Highest', nor 'AverageHighest'.";
                }
            }//if-count
            else if (generalTerms.referenceInformation.referenceObligation.Count != 1)
            {
                check = true;
                result = "generalTerms/referenceInformation/referenceObligation is not unique.";
            }
            else
            {
                check = true;
                result = "cashSettlementTerms/valuationDate/multipleValuationDates has no data.";
            }

            ValidateResult(ruleID, check, result);
            isValid &= check;
            result = "";

            //#3.1.49 cd-17
            ruleID = "cd-17";

            // cd-17: two or more obligations with a single valuation date require BlendedMarket or
            // BlendedHighest. Example: three obligations, a single date and Market pass cd-15
            // through its Count != 1 branch but fail here.
            if (generalTerms.referenceInformation.referenceObligation.Count > 1 & cashSettlementTerms.valuationDate.singleValuationDate.hasData)
            {//if-count
                if (cashSettlementTerms.valuationMethod.innerText == "BlendedMarket")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'BlendedMarket'";
                }
                else if (cashSettlementTerms.valuationMethod.innerText == "BlendedHighest")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'BlendedHighest'";
                }
                else
                {
                    check = false;
                    result = "cashSettlementTerms/valuationMethod (" + cashSettlementTerms.valuationMethod.innerText + ") is not 'BlendedMarket' nor 'BlendedHighest'.";
                }
            }//if-count
            else if (generalTerms.referenceInformation.referenceObligation.Count <= 1)
            {
                // This branch covers zero or one obligation. With zero, cd-15 and cd-16 also pass
                // through their Count != 1 branches, so no valuation method rule applies at all.
                check = true;
                result = "generalTerms/referenceInformation/referenceObligation is less than one occurrance.";
            }
            else
            {
                check = true;
                result = "cashSettlementTerms/valuationDate/singleValuationDate has no data.";
            }

            ValidateResult(ruleID, check, result);
            isValid &= check;
            result = "";

            //#3.1.51 cd-18
            ruleID = "cd-18";

            // cd-18: two or more obligations with multiple valuation dates accept only
            // AverageBlendedMarket or AverageBlendedHighest.
            if (generalTerms.referenceInformation.referenceObligation.Count > 1 & cashSettlementTerms.valuationDate.multipleValuationDates.hasData)
            {//if-count
                if (cashSettlementTerms.valuationMethod.innerText == "AverageBlendedMarket")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'AverageBlendedMarket'";
                }
                else if (cashSettlementTerms.valuationMethod.innerText == "AverageBlendedHighest")
                {
                    check = true;
                    result = "cashSettlementTerms/valuationMethod = 'AverageBlendedHighest'";
                }
                else
                {
                    check = false;
                    result = "cashSettlementTerms/valuationMethod (" + cashSettlementTerms.valuationMethod.innerText + ") is not 'Market', 'Highest', nor 'AverageHighest'.";
                }
            }//if-count
            else if (generalTerms.referenceInformation.referenceObligation.Count <= 1)
            {
                check = true;
                result = "generalTerms/referenceInformation/referenceObligation is not more than one.";
            }
            else
            {
                check = true;
                result = "cashSettlementTerms/valuationDate/multipleValuationDates has no data.";
            }

            ValidateResult(ruleID, check, result);
            isValid &= check;
            result = "";

            // The non-short-circuit & makes base.Validate run and report its own rules even after
            // a local failure. The method returns true only if every local rule and the base pass.
            return isValid & base.Validate();
        }
    }
}
