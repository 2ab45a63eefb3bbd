using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of TradeStatusItem items, one per "tradeStatusItem" element.
	/// </summary>
	public class TradeStatusItems : FpMLList
	{
		public TradeStatusItems()
			: base("tradeStatusItem")
		{
		}

		/// <summary>
		/// Parses the node into a typed TradeStatusItem; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// TradeStatusItem has only a parameterless constructor, so the item keeps its default tag "tradeStatusItem".
			TradeStatusItem element = new TradeStatusItem();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
