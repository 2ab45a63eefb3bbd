/*
 * Lists obligation characteristics: a category enumeration registered with 1, followed by optional
 * entries. Most of these are Empty markers, alongside a specified currency, a
 * not-domestic-currency element and two free-text fields. The three liability markers sit in one
 * optional choice. DeliverableObligations inherits this set, and its cd-34 rule inspects every
 * entry registered here.
 */
namespace Drasazo.Finance.FpML
{
	//
	// <xsd:complexType name="Obligations">
	//

    public class Obligations : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            // category is the only entry registered with 1. DeliverableObligations compares its
            // innerText with ReferenceObligationsOnly.
            elements.Add(category, 1);//@
            elements.Add(notSubordinated, 0);//@
            elements.Add(specifiedCurrency, 0);//@
            elements.Add(notSovereignLender, 0);//@
            elements.Add(notDomesticCurrency, 0);//@
            elements.Add(notDomesticLaw, 0);//@
            elements.Add(listed, 0);//@
            elements.Add(notDomesticIssuance, 0);//@
            choiceLiability.Add(fullFaithAndCreditObLiability);
            choiceLiability.Add(generalFundObligationLiability);
            choiceLiability.Add(revenueObligationLiability);
            elements.Add(choiceLiability, 0);//@
            elements.Add(notContingent, 0);//@
            elements.Add(excluded, 0);//@
            elements.Add(othReferenceEntityObligations, 0);//@
        }

        public FpMLEnum category = new FpMLEnum("category", typeof(Drasazo.Finance.FpML.ObligationCategoryEnum));//:
        public Empty notSubordinated = new Empty("notSubordinated");//:
        public SpecifiedCurrency specifiedCurrency = new SpecifiedCurrency();//:
        public Empty notSovereignLender = new Empty("notSovereignLender");//:
        public NotDomesticCurrency notDomesticCurrency = new NotDomesticCurrency();//:
        public Empty notDomesticLaw = new Empty("notDomesticLaw");//:
        public Empty listed = new Empty("listed");//:
        public Empty notDomesticIssuance = new Empty("notDomesticIssuance");//:

        /// <summary>
        /// Unlike the choice wrappers in the other classes, this one is public, so callers can
        /// reach the wrapper as well as its three options.
        /// </summary>
        public FpMLChoice choiceLiability = new FpMLChoice("choiceLiability");//#
        public Empty fullFaithAndCreditObLiability = new Empty("fullFaithAndCreditObLiability");
        public Empty generalFundObligationLiability = new Empty("generalFundObligationLiability");
        public Empty revenueObligationLiability = new Empty("revenueObligationLiability");

        public Empty notContingent = new Empty("notContingent");
        public FpMLString excluded = new FpMLString("excluded");
        public FpMLString othReferenceEntityObligations = new FpMLString("othReferenceEntityObligations");
	}
}
