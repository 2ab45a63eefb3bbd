using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of PricingInputReplacement items; the items take the list's tag name.
	/// </summary>
	public class PricingInputReplacements : FpMLList
	{
		public PricingInputReplacements(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed PricingInputReplacement; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			PricingInputReplacement element = new PricingInputReplacement(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
