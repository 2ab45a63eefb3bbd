using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of SplitSettlement items, one per "splitSettlement" element.
	/// </summary>
	public class SplitSettlements : FpMLList
	{
		public SplitSettlements()
			: base("splitSettlement")
		{
		}

		/// <summary>
		/// Parses the node into a typed SplitSettlement; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			SplitSettlement element = new SplitSettlement(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
