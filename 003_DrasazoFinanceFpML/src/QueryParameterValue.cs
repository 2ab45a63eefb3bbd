namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// QueryParameterValue Summary: 
	/// FpML Message Suite Component labelled as QueryParameterValue for the element QueryParameterValue. 
	/// Justification: 
	/// The FpML user community has requested facilities to extend FpML for use inan information routing capacity. 
	/// Elements and Attributes: 
	/// A value to be used to evaluate a Query. 
	/// </summary>
	public class QueryParameterValue : FpMLElement
	{
		/// <summary>
		/// Adds no children or attributes of its own; everything comes from FpMLElement.
		/// </summary>
		public QueryParameterValue()
		{
		}
	}
}
