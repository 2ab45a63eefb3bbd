/*
 * Models a pointer element whose only content is an href attribute, registered with 1. The HTML
 * members render it through that attribute and no children. Validate adds rule ird-26 for
 * businessCentersReference: the href must equal the id of some businessCenters element found by a
 * document-wide query, and the base checks still run.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class Reference : FpMLElement
	{
		/// <summary>
		/// 
		/// </summary>
		public Reference() : base() { }
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public Reference(string name) : base (name) { }
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// The href is the whole content of a reference; the HTML members below read it by this
			// name.
			attributes.Add("href", 1);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="xn"></param>
		/// <returns></returns>
		public override bool ParseXml(System.Xml.XmlNode xn)
		{
			// Parsing is left entirely to the base.
			return(base.ParseXml(xn));
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="isEdit"></param>
		/// <param name="isTable"></param>
		/// <returns></returns>
		public override string htmlChildren(bool isEdit, bool isTable)
		{
			// Returning an empty string means no child markup is shown.
			return("");
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override string htmlEditString()
		{
			// Edit markup comes straight from the href attribute.
			return(attributes.GetAttribute("href").htmlEditString());
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override string htmlValueString
		{
			// The displayed value is the href attribute's value.
			get { return(attributes.GetAttribute("href").htmlValueString); }
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override bool Validate()
		{
			// A reference with no data is accepted without running any rule or the base checks.
			if(! hasData)
				return(true);

			bool validated = true;
			bool result = true;
			string desc = "";
			string ruleId = "";

			// Only references tagged businessCentersReference get ird-26; any other tag skips to
			// the base check.
			if(tagName == "businessCentersReference")
			{
				ruleId      = "ird-26";
				// Assume failure until a match is found; for example href "primary" passes only if
				// some businessCenters has id "primary".
				result      = false;
				string uref = GetAttribute("href").innerText;
				desc        = "No @id attribute of any businessCenters is matched @href (" + uref + ") in businessCentersReference";

				// The XPath covers the whole document, and the loop keeps scanning after a match,
				// so repeated ids change nothing.
				foreach(FpMLAttribute a in SelectElements("//businessCenters/@id"))
				{
					if(a.innerText == uref)
					{
						result  = true;
						desc    = "The @href attribute (" + uref + " is matched the @id attribute of a businessCenters element somewhere within the document.";
					}
				}
				// The outcome is recorded before being folded into the return value.
				ValidateResult(ruleId, result, desc);
				validated &= result;
				desc = "";
			}

			// The single & makes base.Validate run even when ird-26 has already failed.
			return(validated & base.Validate());
		}
	} // Reference
} // Drasazo.Finance.FpML
