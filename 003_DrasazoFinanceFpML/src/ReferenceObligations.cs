using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of ReferenceObligation items, one per "referenceObligation" element.
	/// </summary>
	public class ReferenceObligations : FpMLList
	{
		public ReferenceObligations()
			: base("referenceObligation")
		{
		}

		public new ReferenceObligation this[int index]
		{
			get { return (ReferenceObligation)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Parses the node into a typed ReferenceObligation; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// ReferenceObligation has only a parameterless constructor, so the item keeps its default tag "referenceObligation".
			ReferenceObligation element = new ReferenceObligation();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
