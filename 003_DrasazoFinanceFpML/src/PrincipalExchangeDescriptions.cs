using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of PrincipalExchangeDescription items, one per "principalExchangeDescriptions" element.
	/// FpML 4.2 names each item element "principalExchangeDescriptions" (type PrincipalExchangeDescriptions), so that is the default tag.
	/// </summary>
	public class PrincipalExchangeDescriptions : FpMLList
	{
		public PrincipalExchangeDescriptions()
			: base("principalExchangeDescriptions")
		{
		}

		/// <summary>
		/// Parses the node into a typed PrincipalExchangeDescription; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			PrincipalExchangeDescription element = new PrincipalExchangeDescription(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
