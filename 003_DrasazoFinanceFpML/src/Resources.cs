using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of Resource items; the items take the list's tag name.
	/// </summary>
	public class Resources : FpMLList
	{
		public Resources(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed Resource; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			Resource element = new Resource(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
