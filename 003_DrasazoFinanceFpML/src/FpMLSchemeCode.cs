/*
 * Models one coding scheme read from an XML code-list file: its identification fields and its
 * codes, each a SchemeCode with code, source and description. The path-and-file constructor loads
 * and parses at once, while the parameterless one builds an empty placeholder. ToHTMLSelect and
 * ToHTML render the codes when a file was loaded and otherwise fall back to a text input or a
 * short message.
 */
using System;
using System.Xml;
using System.Collections;
using System.Security;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for SchemeCode.
	/// </summary>
	public class SchemeCode
	{
		public string code = "";
		public string source = "";
		public string description = "";
	}

	// **********************************************************
	// FpMLScheme
	// Loads the specific scheme (or ISDA code list
	/// <summary>
	/// Summary description for FpMLScheme.
	/// </summary>
	public class FpMLScheme
	{
		public string path="";				// Disk path to the settings folder.
		public string file="";				// xsd schema file name

		public string description="";
		public string shortName="";
		public string version="";
		public string canonicalUri="";
		public string canonicalVersionUri="";
		public string locationUri="";
		public ArrayList schemeCode = new ArrayList();

		public FpMLScheme()
		{
			// Placeholder returned by FpMLSchemeList.GetSchemeNewest when no scheme matches; file
			// stays empty, so both rendering methods take their fallback branches.
			this.shortName="scheme not found!";
		}
		public FpMLScheme(string fullPath, string fileName)
		{
			this.path=fullPath;
			this.file=fileName;
			XmlDocument x = new XmlDocument();
			// Folder and file are joined with a backslash; a missing or malformed file makes Load
			// throw, and nothing here catches it.
			x.Load(fullPath+"\\"+fileName);
			Parse(x);
		}

		// Dumps the select statement to HTML
		public string ToHTMLSelect(string selectName)
		{
			return ToHTMLSelect(selectName,"",true);
		}
		public string ToHTMLSelect(string selectName,string selectValue,bool showDesc)
		{
			string retVal="";
			if (file.Length>0)
			{
				retVal+="<select name='"+selectName+"'><option value=''>Select...</option>\r\n";
				foreach(SchemeCode sc in schemeCode)
				{
					retVal+="<option";
					// An empty selectValue never preselects an option, even one whose code is
					// empty.
					if (selectValue.Length>0&&selectValue==sc.code)
					{
						retVal+=" selected";
					}
					retVal+=" value='"+SecurityElement.Escape(sc.code)+"'>"+SecurityElement.Escape(sc.code);
					if(showDesc)
					{
						// Descriptions are cut to at most 20 characters: a 35-character
						// description shows its first 20, a 12-character one shows in full.
						retVal+="("+SecurityElement.Escape(sc.description.Substring(0,System.Math.Min(sc.description.Length,20)))+")";
					}
					retVal+="</option>\r\n";
				}
				retVal+="</select>";
			}
				// Defaults to text input... and allows ALL 
			else
			{
				retVal="<input type='text' name='"+selectName+"' value='"+SecurityElement.Escape(selectValue)+"'> <i>E</i>";
			}
			return retVal;
		}
		public string ToHTML()
		{
			string retVal="";
			if (file.Length>0)
			{
				retVal+="<h2>FileName: "+file+"</h2>";
				retVal+="<table>";
				retVal+="<tr><td>description</td><td colspan=2>"+description+"</td></tr>";
				retVal+="<tr><td>ShortName</td><td colspan=2>"+shortName+"</td></tr>";
				retVal+="<tr><td>version</td><td colspan=2>"+version+"</td></tr>";
				retVal+="<tr><td>canonicalUri</td><td colspan=2>"+canonicalUri+"</td></tr>";
				retVal+="<tr><td>canonicalVersionUri</td><td colspan=2>"+canonicalVersionUri+"</td></tr>";
				retVal+="<tr><td>locationUri</td><td colspan=2>"+locationUri+"</td></tr>";
				retVal+="<tr><td></td></tr>";
				retVal+="<tr><td><b>codeName</b></td><td><b>Source</b></td><td><b>Description</b></td></tr>";
				foreach(SchemeCode sc in schemeCode)
				{
					retVal+="<tr><td>"+sc.code+"</td><td>"+sc.source+"</td><td>"+sc.description+"</td><tr>";
				}
				retVal+="</table>";
			}
			else
			{
				retVal="No scheme defined";
			}
			return retVal;
		}

		// Parse the list to the objects
		private void Parse(XmlDocument x)
		{
			// Only a top-level gcl:CodeList element is read; any other document leaves every field
			// at its default and schemeCode empty.
			foreach(XmlNode xnChild in x.ChildNodes) // Looking for schema
			{
				if(xnChild.Name=="gcl:CodeList")
				{
					foreach(XmlNode xn in xnChild.ChildNodes)
					{
						switch(xn.Name)
						{
							case "Annotation":
								description=xn.InnerText;
								break;
							case "SimpleCodeList":
								foreach(XmlNode cl in xn)
								{
									SchemeCode sc = new SchemeCode();
									// Each row is read by position, child 0 as code, 1 as source
									// and 2 as description, so a row with fewer than three
									// children fails here.
									sc.code=cl.ChildNodes[0].InnerText;
									sc.source=cl.ChildNodes[1].InnerText;
									sc.description=cl.ChildNodes[2].InnerText;
									schemeCode.Add(sc);
								}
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
