using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of QueryParameter items, one per "queryParameter" element.
	/// </summary>
	public class QueryParameters : FpMLList
	{
		public QueryParameters()
			: base("queryParameter")
		{
		}

		/// <summary>
		/// Parses the node into a typed QueryParameter; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// QueryParameter has only a parameterless constructor, so the item keeps its default tag "queryParameter".
			QueryParameter element = new QueryParameter();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
