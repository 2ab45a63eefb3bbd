using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of TradeValuationItem items, one per "tradeValuationItem" element.
	/// </summary>
	public class TradeValuationItems : FpMLList
	{
		public TradeValuationItems()
			: base("tradeValuationItem")
		{
		}

		/// <summary>
		/// Parses the node into a typed TradeValuationItem; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// TradeValuationItem has only a parameterless constructor, so the item keeps its default tag "tradeValuationItem".
			TradeValuationItem element = new TradeValuationItem();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
