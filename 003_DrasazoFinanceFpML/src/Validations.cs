using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of Validation items, one per "validation" element.
	/// </summary>
	public class Validations : FpMLList
	{
		public Validations()
			: base("validation")
		{
		}

		/// <summary>
		/// Parses the node into a typed Validation; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Validation has only a parameterless constructor, so the item keeps its default tag "validation".
			Validation element = new Validation();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
