/*
 * Holds party trade identifiers parsed from XML and renders them as an HTML table, with one cell
 * per identifier placed side by side in a single row.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PartyTradeIdentifiers.
	/// </summary>
	public class PartyTradeIdentifiers : FpMLList
	{
		public PartyTradeIdentifiers() : base("partyTradeIdentifier", typeof(PartyTradeIdentifier))
		{
			tagList.Add("partyTradeIdentifier");
			// The parameterless form lists partyTradeIdentifier as its tag and sets m_isElement to
			// false; the named form sets it to true.
			m_isElement = false;
		}

		//indivudual PartyTradeIdentifier ARE not part of a list.
		//the list needs to be defined separate
		public PartyTradeIdentifiers(string name) : base(name, typeof(PartyTradeIdentifier))
		{
			m_isElement = true;
		}


		public override string htmlChildren(bool isEdit, bool isTable)
		{
			string htmlReturn = "";

			htmlReturn += "<table><tr><th colspan=2>PartyTradeIdentifiers</th></tr><tr>";
			
			foreach (PartyTradeIdentifier pti in GetChildElements())
			{
				htmlReturn += "<td valign='top'><table>" + pti.ToHTML(isEdit) + "</table></td>";
			}
			htmlReturn += "</tr></table>\r\n";

			return htmlReturn;
		}	

		public override int Add(XmlNode xn)
		{
			PartyTradeIdentifier newPartyTradeIdentifier = new PartyTradeIdentifier();
			if (newPartyTradeIdentifier.ParseXml(xn))
			{
				// Unlike other lists here, this does not set hasData on success.
				return base.Add(newPartyTradeIdentifier);
			}
			else
			{
				return -1;
			}
		}

	}
}
