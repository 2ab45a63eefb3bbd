using System.Collections;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Text element whose values come from a named scheme. The newest version of the scheme is
	/// looked up once, at construction.
	/// </summary>
	public class FpMLSchemeElement : FpMLElement
	{
	  // This element will honor scheme values ONLY. 

		// This is finally a middle layer that refers no to namespace, element etc. This layer directly points to a scheme.
		public FpMLScheme scheme;

		public bool showDescription = true;

		public FpMLSchemeElement(string schemeName)
		{
		  this.scheme = FpMLDocument.schemeList.GetSchemeNewest(schemeName);
		}

		public FpMLSchemeElement(string tagName, string schemeName) : base(tagName)
		{
		  this.scheme = FpMLDocument.schemeList.GetSchemeNewest(schemeName);
		}

    /// <summary>
    /// Offers every code in the scheme as a permitted value; no descriptions are included.
    /// </summary>
    public override ArrayList GetValueList()
    {
      ArrayList list = new ArrayList();
      foreach(SchemeCode c in scheme.schemeCode)
      {
        list.Add(c.code);
      }
      return(list);
    }
		
		public override void InitElements()
		{
			base.InitElements();
			
			m_isScheme = true;
			// Values are limited to 100 characters.
			innerTextMaxLength = 100;
		}
		
    public override string htmlEditString()
    {
      return(scheme.ToHTMLSelect(tagName, innerText, showDescription));
		}
		
	  public override string htmlChildren(bool isEdit, bool isTable)
	  {
		  string s = "";
		  // indentHTML is static. It is raised for the nested render and then restored, so an
		  // exception inside it would leave the indent shifted.
		  FpMLBase.indentHTML += 3;
			s = "<BR>" + htmlIndent + base.htmlChildren(isEdit, isTable);
		  FpMLBase.indentHTML -= 3;
		  return(s);
	  }
	}
}
