/*
 * Holds general trade terms in the order of the schema sequence in the comment. Each minOccurs
 * maps to the second argument of elements.Add, and the
 * referenceInformation/indexReferenceInformation choice maps to an FpMLChoice registered with 1.
 * Validate adds two cross-field rules, cd-5 on date order and cd-6 on distinct parties, then runs
 * the base checks. CreditDefaultSwap reads buyerPartyReference, sellerPartyReference and
 * referenceInformation from here for its own rules.
 */
namespace Drasazo.Finance.FpML
{
	/*
    <xsd:complexType name="GeneralTerms">
      <xsd:sequence>
        <xsd:element name="effectiveDate" type="adjustableDate2" minOccurs="0"/>
        <xsd:element name="scheduledTerminationDate" type="scheduledTerminationDate"/>
        <xsd:element name="sellerPartyReference" type="referencesType"/>
        <xsd:element name="buyerPartyReference" type="referencesType"/>
        <xsd:element name="dateAdjustments" type="businessDayAdjustments" minOccurs="0"/>
        <xsd:choice>
          <xsd:element name="referenceInformation" type="ReferenceInformation"/>
          <xsd:element name="indexReferenceInformation" type="IndexReferenceInformation"/>
        </xsd:choice>
        <xsd:element name="additionalTerms" type="AdditionalTerms" minOccurs="0"/>
      </xsd:sequence>
    </xsd:complexType>
	*/
	// GeneralTerms

	public class GeneralTerms : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(effectiveDate, 0);//@
            elements.Add(scheduledTerminationDate, 1);//@
            elements.Add(sellerPartyReference, 1);//@
            elements.Add(buyerPartyReference, 1);//@
            elements.Add(dateAdjustments, 0);//@
            // Both options stay public fields. CreditDefaultSwap counts
            // referenceInformation.referenceObligation directly, whichever option was parsed.
            choiceInformation.Add(referenceInformation);
            choiceInformation.Add(indexReferenceInformation);
            elements.Add(choiceInformation, 1);//@
            elements.Add(additionalTerms, 0);//@
        }

        public AdjustableDate2 effectiveDate = new AdjustableDate2("effectiveDate");//@
        public ScheduledTerminationDate scheduledTerminationDate = new ScheduledTerminationDate();//@
        public Reference sellerPartyReference = new Reference("sellerPartyReference");//@
        public Reference buyerPartyReference = new Reference("buyerPartyReference");//@
        public BusinessDayAdjustments dateAdjustments = new BusinessDayAdjustments("dateAdjustments");//@

        protected FpMLChoice choiceInformation = new FpMLChoice("choiceInformation");//#
        public ReferenceInformation referenceInformation = new ReferenceInformation();
        public IndexReferenceInformation indexReferenceInformation = new IndexReferenceInformation(); 
        public AdditionalTerms additionalTerms = new AdditionalTerms();
        /// <summary>
        /// <para>#2.1 Effective Date And Termination Date:
        /// #X1 defines that the termination date comes after the effective date.</para>
        /// <para>#2.2 Parties To The Transaction
        /// #X1 defines that the buyer and seller parties must be distinct.</para>
        /// </summary>
        public override bool Validate()
        {
            // Without data, both rules are skipped and the terms count as valid.
            if (!hasData) return true;
            bool isValid = true;
            bool booIsValid;
            string message;
            string ruleID;

            //2.1 X1
            ruleID = "cd-5";

            // cd-5 runs only when both dates are present. The guard tests
            // scheduledTerminationDate.adjustableDate but compares its unadjustedDate, using the <
            // operator of the date type. Because the test is strictly less than, an effective date
            // equal to the termination date fails.
            if (effectiveDate.unadjustedDate.hasData & scheduledTerminationDate.adjustableDate.hasData)
            {//if-data
                if (effectiveDate.unadjustedDate < scheduledTerminationDate.adjustableDate.unadjustedDate)
                {//if-date
                    booIsValid = true;
                    message = "effectiveDate/unadjustedDate < scheduledTerminationDate/adjustableDate/unadjustedDate.";
                }//if-date
                else
                {
                    booIsValid = false;
                    message = "effectiveDate/unadjustedDate >= scheduledTerminationDate/adjustableDate/unadjustedDate.";
                }
            }//if-data
            else
            {
                // A missing date on either side counts as a pass.
                booIsValid = true;
                message = "schdeuledTerminationDate/adjustableDate has no data.";
            }

            ValidateResult(ruleID, booIsValid, message);
            isValid &= booIsValid;
            message = "";

            //2.2 X1 cd-6
            ruleID = "cd-6";
            // cd-6 has no hasData guard, so it runs even when the references were not parsed and
            // compares whatever GetAttribute returns for href on each. Equal values fail, and the
            // comparison is exact and case-sensitive.
            if (buyerPartyReference.GetAttribute("href") != sellerPartyReference.GetAttribute("href"))
            {
                booIsValid = true;
                message = "buyerPartyReference/@href is not equal to sellerPartyReference/@href";
            }
            else
            {
                booIsValid = false;
                message = "buyerPartyReference/@href is equal to sellerPartyReference/@href";
            }
            ValidateResult(ruleID, booIsValid, message);
            isValid &= booIsValid;
            message = "";
            // The & keeps base.Validate running after a local failure.
            return isValid & base.Validate();
        }
	}
}
