using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of TradeIdentifier items; they take the list's tag name, by default "tradeIdentifier".
	/// </summary>
	public class TradeIdentifiers : FpMLList
	{
		public TradeIdentifiers()
			: base("tradeIdentifier")
		{
		}

		public TradeIdentifiers(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed TradeIdentifier; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			TradeIdentifier element = new TradeIdentifier(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
