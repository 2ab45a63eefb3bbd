using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of QuotableProduct items, one per "quotableProduct" element.
	/// </summary>
	public class QuotableProducts : FpMLList
	{
		public QuotableProducts()
			: base("quotableProduct")
		{
		}

		/// <summary>
		/// Parses the node into a typed QuotableProduct; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// QuotableProduct has only a parameterless constructor, so the item keeps its default tag "quotableProduct".
			QuotableProduct element = new QuotableProduct();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
