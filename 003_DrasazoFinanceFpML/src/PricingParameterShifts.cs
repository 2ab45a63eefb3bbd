using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of PricingParameterShift items; the items take the list's tag name.
	/// </summary>
	public class PricingParameterShifts : FpMLList
	{
		public PricingParameterShifts(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed PricingParameterShift; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			PricingParameterShift element = new PricingParameterShift(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
