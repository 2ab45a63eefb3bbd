using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of RoutingId items. Built with no arguments it reads the "routingId" elements directly;
	/// built as RoutingIds("routingIds", true) it is the "routingIds" wrapper element and its
	/// "routingId" children are the items.
	/// </summary>
	public class RoutingIds : FpMLList
	{
		public RoutingIds()
			: base("routingId")
		{
		}

		public RoutingIds(string name, bool showTag)
			: base(name, showTag)
		{
		}

		/// <summary>
		/// Parses the node into a typed RoutingId; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			string itemTag = tagName;
			if (m_isElement)
			{
				// As a wrapper, ParseXml hands over every child node of "routingIds"; only the
				// "routingId" elements are items.
				itemTag = "routingId";
				if (xn.Name != itemTag)
				{
					return -1;
				}
			}
			RoutingId element = new RoutingId(itemTag);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
