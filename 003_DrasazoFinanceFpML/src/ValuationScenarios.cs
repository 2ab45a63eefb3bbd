using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of ValuationScenario items, one per "valuationScenario" element.
	/// </summary>
	public class ValuationScenarios : FpMLList
	{
		public ValuationScenarios()
			: base("valuationScenario")
		{
		}

		/// <summary>
		/// Parses the node into a typed ValuationScenario; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// ValuationScenario has only a parameterless constructor, so the item keeps its default tag "valuationScenario".
			ValuationScenario element = new ValuationScenario();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
