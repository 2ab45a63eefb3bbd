using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of Position items, one per "position" element.
	/// </summary>
	public class Positions : FpMLList
	{
		public Positions()
			: base("position")
		{
		}

		/// <summary>
		/// Parses the node into a typed Position; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Position has only a parameterless constructor, so the item keeps its default tag "position".
			Position element = new Position();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
