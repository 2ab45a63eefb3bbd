using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of Quotation items; the items take the list's tag name.
	/// </summary>
	public class Quotations : FpMLList
	{
		public Quotations(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed Quotation; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			Quotation element = new Quotation(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
