using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of TradeId items, one per "tradeId" element.
	/// </summary>
	public class TradeIds : FpMLList
	{
		public TradeIds()
			: base("tradeId")
		{
		}

		/// <summary>
		/// Parses the node into a typed TradeId; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// TradeId has only a parameterless constructor, so the item keeps its default tag "tradeId".
			TradeId element = new TradeId();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
