/*
 * Loads a code-list set file that refers to many scheme files, builds a CodeList entry for each
 * reference and loads its FpMLScheme from the same folder. Lookups then select schemes by short
 * name and optional version, and GetSchemeNewest picks the highest version, which
 * FpMLSchemeAttribute uses for its default value. All loading happens in the constructor, so one
 * missing or malformed scheme file stops construction.
 */
using System;
using System.Xml;
using System.Collections;
using System.Security;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for CodeList.
	/// </summary>
	public class CodeList
	{
		private const string URL="http://www.fpml.org/coding-scheme/";
		public string docDefinition="";
		public string docParagraph="";
		public string canonicalVersionUri="";
		public string locationUri="";
		public FpMLScheme scheme;

		/// <summary>
		/// Drops as many leading characters of locationUri as the URL prefix has, so locationUri
		/// must start with that prefix; a shorter value makes Substring throw.
		/// </summary>
		public string fileName{get{return this.locationUri.Substring(CodeList.URL.Length);}}
	} // End of CodeList

	/// <summary>
	/// Summary description for FpMLSchemeList.
	/// </summary>
	public class FpMLSchemeList
	{
		private string path="";
		private string file="";

		public string description="";
		public string shortName="";
		public string version="";
		public string canonicalUri="";
		public string canonicalVersionUri="";
		public string locationUri="";
		public ArrayList codeList = new ArrayList();

		public FpMLSchemeList(string fullPath, string fileName)
		{
			this.path=fullPath;
			this.file=fileName;
			XmlDocument x = new XmlDocument();
			x.Load(fullPath+"\\"+fileName);
			Parse(x);
		}
		// Get a list of schemes matching the shortname and returns
		// the newest one.
		public FpMLScheme GetSchemeNewest(string shortName)
		{
			FpMLScheme fpMLScheme;
			ArrayList list = GetSchemes(shortName);
			if (list.Count>0)
			{
				// Starts from the first match and replaces it only with a strictly newer one, so
				// among equal versions the earliest listed wins.
				fpMLScheme=(FpMLScheme)list[0];
				foreach(FpMLScheme tmpScheme in list)
				{
					// Versions are compared part by part after turning hyphens into dots, e.g. "1-10"
					// is newer than "1-2"; a version without two to four numeric parts makes new
					// Version throw.
					if (new Version(tmpScheme.version.Replace("-","."))>new Version(fpMLScheme.version.Replace("-",".")))
					{
						fpMLScheme=tmpScheme;
					}
				}
			}
			else
			{
				// No match yields an empty placeholder scheme rather than null.
				fpMLScheme=new FpMLScheme();
			}
			return fpMLScheme;
		}

		// Get a list of schemes based on shortname and version
		public ArrayList GetSchemes(string shortName)
		{
			// The version "0" acts as a wildcard for any version.
			return GetSchemes(shortName,"0");
		}
		public ArrayList GetSchemes(string shortName, string ver)
		{
			ArrayList schemes = new ArrayList();
			foreach(CodeList cl in this.codeList)
			{
				// Matches on the loaded scheme's own ShortName and Version, not on the CodeList
				// fields.
				if(cl.scheme.shortName==shortName&&(ver.Equals("0")||cl.scheme.version.Equals(ver)))
				{
					schemes.Add(cl.scheme);
				}
			}
			return schemes;
		}

		// Dumps the select statement to HTML
		public string ToHTMLSelect(string selectName)
		{
			return ToHTMLSelect(selectName,"");
		}
		public string ToHTMLSelect(string selectName,string selectValue)
		{
			string retVal="";
			retVal+="<select name='"+selectName+"'><option value=''>Select...</option>\r\n";
			foreach(CodeList cl in codeList)
			{
				retVal+="<option";
				// Preselection needs an exact match on canonicalVersionUri; an empty selectValue
				// selects nothing.
				if (selectValue.Length>0&&selectValue==cl.canonicalVersionUri)
				{
					retVal+=" selected";
				}
				retVal+=">"+SecurityElement.Escape(cl.canonicalVersionUri)+"</option>\r\n";
			}
			retVal+="</select>";
			return retVal;
		}

		// Parse the list to the objects
		private void Parse(XmlDocument x)
		{
			foreach(XmlNode xnChild in x.ChildNodes) // Looking for schema
			{
				if(xnChild.Name=="gcl:CodeListSet")
				{
					foreach(XmlNode xn in xnChild.ChildNodes)
					{
						switch(xn.Name)
						{
							case "Annotation":
								description=xn.InnerText;
								break;
							case "CodeListRef":
								CodeList cl = new CodeList();
								foreach(XmlNode xn3 in xn)
								{
									switch(xn3.Name)
									{
										case "Annotation":
											// Only the first child of Annotation is scanned; a
											// doc:definition child sets docDefinition and every
											// other child's text is appended to docParagraph with
											// a line break.
											foreach(XmlNode xn4 in xn3.ChildNodes[0])
											{
												if(xn4.Name=="doc:definition")
												{
													cl.docDefinition=xn4.InnerText;
												}
												else
												{
													cl.docParagraph+=xn4.InnerText+"\r\n";
												}
											}
											break;
										case "CanonicalVersionUri":
											cl.canonicalVersionUri=xn3.InnerText;
											break;
										case "LocationUri":
											cl.locationUri=xn3.InnerText;
											break;
									}
								}
								// Runs after all child nodes are read, because fileName depends on
								// locationUri; the entry is added only once its scheme file has
								// loaded.
								cl.scheme=new FpMLScheme(this.path,cl.fileName);
								this.codeList.Add(cl);
								break;
							case "Identification":
								foreach(XmlNode xn2 in xn)
								{
									switch(xn2.Name)
									{
										case "ShortName":
											shortName=xn2.InnerText;
											break;
										case "Version":
											version=xn2.InnerText;
											break;
										case "CanonicalUri":
											canonicalUri=xn2.InnerText;
											break;
										case "CanonicalVersionUri":
											canonicalVersionUri=xn2.InnerText;
											break;
										case "LocationUri":
											locationUri=xn2.InnerText;
											break;
									}
								}
								break;
						}
					}
				}
			} 
		}
	}
}
