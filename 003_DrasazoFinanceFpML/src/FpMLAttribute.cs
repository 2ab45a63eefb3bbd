/*
 * Represents one XML attribute held as text. It is read from and written to an attribute of the
 * same tag name, is written out only when it has a non-empty value or is required, and renders as
 * HTML, where id values become anchors and href values become links to them.
 */
using System.Security;
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLAttribute.
	/// </summary>
	public class FpMLAttribute : FpMLBase
	{
		public FpMLAttribute(string name):base(name)
		{
			innerTextMaxLength = 20;
		}

		public override void ClearData(string requiredDefault)
		{	
			// A required attribute is reset to the supplied default and stays present; an optional
			// one is emptied and is then left out of ToXml output.
			if (minOccurs>0)
			{
				hasData=true;
				this.innerText = requiredDefault;
			}
			else
			{
				hasData=false;
				this.innerText = "";
			}
		}

		public override string ToString()
		{
			return innerText;
		}

		public override string htmlTagString
		{
			get{
				return " <font color='#0000FF'><i>"+tagName+"</i></font>";}
		}

		public override string htmlValueString
		{
			get{
				string str = "";
				switch (tagName)
				{
					case "id":
						str = "<a name='"+System.Net.WebUtility.HtmlEncode(innerText)+"'>"+base.htmlValueString+"</a>";
						break;
					case "href":
						str = "<a href='#"+System.Net.WebUtility.HtmlEncode(innerText)+"'>"+base.htmlValueString+"</a>";
						break;
					default:
						str=base.htmlValueString;
						break;
				}
				return str;
			}
		}


		public virtual string htmlEdit(bool isTable)
		{
			string str ="";

			if((hasData || minOccurs>0 || htmlIsCell || isTable) && isShowTag(true))
			{
				// Cell layout writes the editor alone, without the tag label.
				if(!htmlIsCell)
					str+=htmlTagString+": ";

				str += htmlEditString();
				
			}

			return str;
		}

		public override string ToXml()
		{
			// A required attribute is written even when empty, for example as ` name=""`.
			if (hasData || minOccurs>0)
			{
				return " "+tagName+"=\""+SecurityElement.Escape(innerText)+"\"";
			}
			return "";
		}

		public override bool ParseXml(System.Xml.XmlNode xn)
		{
			this.innerText = GetAttribute(xn,tagName);
			// An empty value counts as absent, so it is not written back unless the attribute is
			// required.
			if (innerText.Length>0)
			{
				hasData = true;
				return true;
			}
			hasData = false;
			return false;
		}
	}
}
