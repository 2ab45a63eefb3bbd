using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of PricingMethod items; the items take the list's tag name.
	/// </summary>
	public class PricingMethods : FpMLList
	{
		public PricingMethods(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed PricingMethod; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			PricingMethod element = new PricingMethod(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
