/*
 * Models a query parameter as an id, registered with count 1, plus a value string and an operator,
 * each registered with count 0.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for QueryParameter.
	/// </summary>
	public class QueryParameter : FpMLElement
	{
		public QueryParameterId queryParameterId = new QueryParameterId();
		public FpMLString queryParameterValue = new FpMLString("queryParameterValue");
		public QueryParameterOperator queryParameterOperator = new QueryParameterOperator();

		public QueryParameter()
		{
		}
		public override void InitElements()
		{
			base.InitElements();	
			elements.Add(queryParameterId, 1);
			elements.Add(queryParameterValue, 0);
			elements.Add(queryParameterOperator, 0);
		}
	}
}
