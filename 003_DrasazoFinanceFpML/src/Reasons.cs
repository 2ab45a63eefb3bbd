using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of Reason items, one per "reason" element.
	/// </summary>
	public class Reasons : FpMLList
	{
		public Reasons()
			: base("reason")
		{
		}

		/// <summary>
		/// Parses the node into a typed Reason; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Reason has only a parameterless constructor, so the item keeps its default tag "reason".
			Reason element = new Reason();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
