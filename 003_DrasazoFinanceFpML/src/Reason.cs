/*
 * Builds a rejection reason: a required reason code, then optional location, description,
 * validation rule id and additional data.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Describes the rejection reason for validation error, processing error or business process error.
	/// </summary>
	public class Reason:FpMLElement
	{
		public override void InitElements()
		{
			base.InitElements ();
			// Field initializers run before any constructor body, so these children exist when
			// their attributes are attached.
			location.attributes.Add("locationType");
			validationRuleId.attributes.Add("validationScheme");
			
			elements.Add(reasonCode,1); 
			elements.Add(location,0); 
			elements.Add(description,0); 
			elements.Add(validationRuleId,0); 
			elements.Add(additionalDatas,0); 
		}
		
		
		public FpMLString reasonCode=new FpMLString("reasonCode");		
		public FpMLString location=new FpMLString("location");
		public FpMLString description=new FpMLString("description");
		public ValidationRuleId validationRuleId=new ValidationRuleId();
		public AdditionalDatas additionalDatas=new AdditionalDatas();

		public Reason(){}
	}
}
