using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of PricingParameterDerivative items; the items take the list's tag name.
	/// </summary>
	public class PricingParameterDerivatives : FpMLList
	{
		public PricingParameterDerivatives(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed PricingParameterDerivative; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			PricingParameterDerivative element = new PricingParameterDerivative(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
