using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of Reference items; the items take the list's tag name.
	/// </summary>
	public class References : FpMLList
	{
		public References(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed Reference; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			Reference element = new Reference(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
