using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of TradeAmendment items; the items take the list's tag name.
	/// </summary>
	public class TradeAmendments : FpMLList
	{
		public TradeAmendments(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed TradeAmendment; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			TradeAmendment element = new TradeAmendment(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
