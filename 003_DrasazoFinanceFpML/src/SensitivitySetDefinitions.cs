using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of SensitivitySetDefinition items, one per "sensitivitySetDefinition" element.
	/// </summary>
	public class SensitivitySetDefinitions : FpMLList
	{
		public SensitivitySetDefinitions()
			: base("sensitivitySetDefinition")
		{
		}

		/// <summary>
		/// Parses the node into a typed SensitivitySetDefinition; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// SensitivitySetDefinition has only a parameterless constructor, so the item keeps its default tag "sensitivitySetDefinition".
			SensitivitySetDefinition element = new SensitivitySetDefinition();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
