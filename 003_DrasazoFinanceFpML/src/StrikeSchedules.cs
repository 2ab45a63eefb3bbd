using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// List of StrikeSchedule items; the items take the list's tag name.
	/// </summary>
	public class StrikeSchedules : FpMLList
	{
		public StrikeSchedules(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Parses the node into a typed StrikeSchedule; returns -1 when it does not parse.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			// Each item takes the list's tag name.
			StrikeSchedule element = new StrikeSchedule(tagName);
			if (element.ParseXml(xn))
			{
				hasData = true;
				return Add(element);
			}
			return -1;
		}
	}
}
