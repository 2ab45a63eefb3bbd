/*
 * Describes publicly available information sources. In Validate it requires at least one of the
 * standard-sources marker or a named public source (cd-36).
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class PubliclyAvailableInformation : FpMLElement {

	public Empty		standardPublicSources = new Empty("standardPublicSources");
	public FpMLString	publicSource = new FpMLString("publicSource");
	public FpMLPositiveInt	specifiedNumber = new FpMLPositiveInt("specifiedNumber");

	// Methods
	public override void InitElements()
	{
		base.InitElements();

		elements.Add(standardPublicSources,0);
		elements.Add(publicSource,0);
		elements.Add(specifiedNumber,0);
	}

	public override bool Validate()
	{
		// There is no hasData guard here, so cd-36 is checked and reported each time Validate
		// runs, even for an empty element.
		bool isValid = true;
		bool result = true;
		string msg="";
		string rule="";

		rule="cd-36";
		// specifiedNumber on its own does not satisfy the rule.
		if (standardPublicSources.hasData || publicSource.hasData){
			result=true;
			msg = "Either standardPublicSources or publicSource has data. ";
		}
		else{
			result=false;
			msg = "Both standardPublicSources and publicSource has no data. ";
		}
		ValidateResult(rule,result,msg);
		isValid &= result;
		msg="";

		
		return isValid & base.Validate();
	}
};
}  // End of namespace
