/*
 * Defines an operator element made only of a scheme attribute and an id attribute, with no child
 * elements.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for QueryParameterOperator.
	/// </summary>
	public class QueryParameterOperator : FpMLElement
	{
		public QueryParameterOperator()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("queryParameterOperatorScheme"); 
			attributes.Add("id"); 
		}
	}
}
