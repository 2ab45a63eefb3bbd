namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// ValidationRuleId Summary: 
	/// FpML Message Suite Component labelled as ValidationRuleId for the element ValidationRuleId. 
	/// Justification: 
	/// The FpML user community has requested facilities to extend FpML for use inan information routing capacity. 
	/// Elements and Attributes: 
	/// validationScheme The scheme that specifies the allowable values for all Message Suite validation statuses. 
	/// </summary>
	public class ValidationRuleId : FpMLElement
	{
		/// <summary>
		/// Adds no attributes itself; Reason attaches a validationScheme attribute to its own
		/// instance.
		/// </summary>
		public ValidationRuleId()
		{
		}
	}
}
