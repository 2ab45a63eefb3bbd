using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of SensitivityDefinition items, one per "sensitivityDefinition" element.
	/// </summary>
	public class SensitivityDefinitions : FpMLList
	{
		public SensitivityDefinitions()
			: base("sensitivityDefinition")
		{
		}

		/// <summary>
		/// Parses the node into a typed SensitivityDefinition; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// SensitivityDefinition has only a parameterless constructor, so the item keeps its default tag "sensitivityDefinition".
			SensitivityDefinition element = new SensitivityDefinition();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
