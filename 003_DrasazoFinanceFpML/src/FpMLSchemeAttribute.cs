/*
 * Attribute whose default text is the canonical version URI of the newest loaded coding scheme
 * with the given name, offering that scheme's codes as its value list.
 */
using System.Collections;
using System.Security;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLScheme.
	/// </summary>
	public class FpMLSchemeAttribute : FpMLAttribute
	{
		public FpMLScheme scheme;

		public FpMLSchemeAttribute(string schemeName):base(schemeName)
		{
			// With no matching scheme this is an empty placeholder, so innerText and file stay
			// empty.
			this.scheme = FpMLDocument.schemeList.GetSchemeNewest(schemeName);
			innerText=scheme.canonicalVersionUri;
			m_isScheme=true;
		}
	
		public FpMLSchemeAttribute(string tagName, string schemeName):base(tagName)
		{
			this.scheme = FpMLDocument.schemeList.GetSchemeNewest(schemeName);
			innerText=scheme.canonicalVersionUri;
			m_isScheme=true;
		}

		public override ArrayList GetValueList()
		{
			ArrayList retVal = new ArrayList();
			foreach(SchemeCode sc in scheme.schemeCode)
			{
				retVal.Add(sc.code);
			}
			return retVal;
		}
		public override string htmlEditString()
		{
			// A loaded scheme with data shows the escaped value as text instead of the base
			// editor.
			if (scheme.file.Length>0&&hasData)
			{
				return SecurityElement.Escape(innerText);
			}
			return base.htmlEditString();
		}

	}
}
