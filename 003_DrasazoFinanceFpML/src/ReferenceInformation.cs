/*
 * Describes the reference entity of a credit trade and its obligations, with a choice between
 * listed reference obligations, no obligation, or an unknown one. Validate checks each listed
 * obligation's primary obligor reference (cd-9) and guarantor reference (cd-10) against the
 * reference entity's id. It then checks that referencePrice is not negative (cd-12) and finally
 * runs the inherited checks.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ReferenceInformation : FpMLElement {
	
	public LegalEntity			referenceEntity = new LegalEntity("referenceEntity");
	public FpMLChoice			choiceObligation = new FpMLChoice("choiceObligation");
	public ReferenceObligations	referenceObligation = new ReferenceObligations();
	public Empty				noReferenceObligation = new Empty("noReferenceObligation");
	public Empty				unknownReferenceObligation = new Empty("unknownReferenceObligation");
	public FpMLBool				allGuarantees = new FpMLBool("allGuarantees");
	public FpMLDecimal			referencePrice = new FpMLDecimal("referencePrice");

	// Methods
	public override void InitElements()
	{
		base.InitElements();
		
		elements.Add(referenceEntity,1);
		
		// Choice
		choiceObligation.Add(referenceObligation);
		choiceObligation.Add(noReferenceObligation);
		choiceObligation.Add(unknownReferenceObligation);
		
		elements.Add(choiceObligation,1);
		
		elements.Add(allGuarantees,0);
		elements.Add(referencePrice,0);
	}

	public override bool Validate()
	{
		if (!hasData) return true;

		bool isValid = true;
		bool result = true;
		string msg="";
		string rule="";

		//cd-9
		rule="cd-9";

		// This variable is reused by both loops below.
		ReferenceObligation ro;		
		// One result is reported per obligation, so three obligations give three cd-9 entries, and
		// an empty list reports nothing for cd-9.
		for (int i=0;i<referenceObligation.Count;i++){
			ro = referenceObligation[i];
			if (ro.primaryObligorReference.hasData){
				// The obligation must point at this same reference entity: an href of "e1" passes
				// only if referenceEntity has the id "e1".
				if (ro.primaryObligorReference.GetAttribute("href")==referenceEntity.GetAttribute("id")){
					result=true;
					msg = "referenceObligation/primaryObligorReference/@href = referenceEntity/@id";
				}
				else{
					result=false;
					msg = "referenceObligation/primaryObligorReference/@href ("
						+(string)ro.primaryObligorReference.GetAttribute("href")
						+") is not equal to referenceEntity/@id ("+
						(string)referenceEntity.GetAttribute("id")+")";
				}
			}
			else{
				// Obligations that give their obligor inline instead of by reference pass this
				// rule.
				result=true;
				msg = "referenceObligation/primaryObligorReference has no data.";
			}


			ValidateResult(rule,result,msg);
			isValid &= result;
			msg="";
		}


		//cd-10
		rule="cd-10";			
		// Applies the same per-obligation pattern as cd-9 to guarantor references.
		for (int i=0;i<referenceObligation.Count;i++){
			ro = referenceObligation[i];
			if (ro.guarantorReference.hasData){
				if (ro.guarantorReference.GetAttribute("href")==referenceEntity.GetAttribute("id")){
					result=true;
					msg = "referenceObligation/guarantorReference/@href = referenceEntity/@id";
				}
				else{
					result=false;
					msg = "referenceObligation/guarantorReference/@href is not equal to referenceEntity/@id";
				}
			}
			else{
				result=true;
				msg = "referenceObligation/guarantorReference has no data.";
			}


			ValidateResult(rule,result,msg);
			isValid &= result;
			msg="";
		}

		//cd-12
		rule="cd-12";
		if (referencePrice.hasData){	
			// Zero is accepted; only negative prices fail.
			if (referencePrice>=0){
				result=true;
				msg = "referencePrice >= 0";
			}
			else{
				result=false;
				msg = "referencePrice < 0";
			}
		}
		else{
			result=true;
			msg = "referencePrice has no data.";			
		}
		ValidateResult(rule,result,msg);
		isValid &= result;
		msg="";

		return isValid & base.Validate();
	}

}
}  // End of namespace
