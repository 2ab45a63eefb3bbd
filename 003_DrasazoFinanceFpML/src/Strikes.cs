using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of Strike items; the items take the list's tag name.
	/// </summary>
	public class Strikes : FpMLList
	{
		public Strikes(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed Strike; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			Strike element = new Strike(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
