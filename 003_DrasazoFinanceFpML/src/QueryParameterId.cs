/*
 * Defines a query parameter id that carries a queryParameterIdScheme attribute added with count 1,
 * and an id attribute added without one.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for QueryParameterId.
	/// </summary>
	public class QueryParameterId : FpMLSchemeElement
	{
		public QueryParameterId() : base("queryParameterIdScheme")
		{
		}
		public override void InitElements()
		{
			base.InitElements();
			FpMLSchemeAttribute attr = new FpMLSchemeAttribute("queryParameterIdScheme");
			attributes.Add(attr, 1); 
			attributes.Add("id"); 
		}
	}
}
