/*
 * Wraps an FpMLDoc in an XmlDocument so a message can be loaded from a file or an XmlDocument,
 * rendered as HTML, validated and saved. Loading finds the top-level FpML node and rebuilds d from
 * its xsi:type. Saving serializes d to text and reloads that text into this XmlDocument before
 * writing it out.
 */
using System;
using System.IO;
using System.Xml;
namespace Drasazo.Finance.FpML
{	public class FpMLDocument : XmlDocument	//http://www.fpml.org/spec/2003/fpml-4-0-wd-2-3-20031119.htm
	{
		public static readonly string schemePath = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "codelist" );
		public const string schemeFileName = "set-of-schemes-1-0.xml";
	    /// <summary>
	    /// Static and built when the type is first used, from the codelist folder beside the program, so every
	    /// document shares one scheme list.
	    /// </summary>
	    public static FpMLSchemeList schemeList = new FpMLSchemeList( schemePath, schemeFileName );
		public string 				sourceFileName;		public string version = "4-2";
		public string xsitype = "DataDocument";
		public string xmlnsxsi = "http://www.w3.org/2001/XMLSchema-instance";
		public string xsischemaLocation = "http://www.fpml.org/2005/FpML-4-2 ../fpml-main-4-2.xsd http://www.w3.org/2000/09/xmldsig# xmldsig-core-schema.xsd";
		public string xmlns = "http://www.fpml.org/2005/FpML-4-2";
		public FpMLDoc d = new FpMLDoc( );		public static FpMLValidationRules	rules	= new FpMLValidationRules();		public string validationMsg = "";
		public FpMLDocument() : base()
		{		}
		public FpMLDocument( string fileName ) : this()
		{
			OpenFile( fileName );
		}
		public FpMLDocument( XmlDocument  xdoc ) : this()
		{
			ReadXML( xdoc );
		}
		public string ToHTML( bool isEdit )
		{
			return d.ToHTML( isEdit );
		}
		public string ToHTML( )
		{
			return d.ToHTML();
		}
		/// <summary>
		/// Prefixes the XML declaration and a fixed license comment to the XML of d.
		/// </summary>
		public string ToXml()
		{
			string x;
			x = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine;
			x = x + "<!--" + Environment.NewLine;
			x = x + "== Copyright (c) 2002-2005. All rights reserved." + Environment.NewLine;
			x = x + "== Financial Products Markup Language is subject to the FpML public license." + Environment.NewLine;
			x = x + "== A copy of this license is available at http://www.fpml.org/documents/license" + Environment.NewLine;
			x = x + "-->" + Environment.NewLine;
			x = x + d.ToXml();
			return x;		
		}
		/// <summary>
		/// Only direct children of xdoc are scanned, so the FpML element must be the document root.
		/// Its xsi:type attribute selects the document class; if that attribute is missing, the
		/// indexer yields null and .Value throws. With no FpML node, d is left unchanged and false
		/// is returned.
		/// </summary>
		public bool ReadXML( XmlDocument xdoc )
		{
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(xdoc.NameTable);
			nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");	
		foreach( XmlNode xn in xdoc.ChildNodes)
		{
			if (xn.Name == "FpML")
			{
				d = new FpMLDoc( xn.Attributes[ "xsi:type" ].Value );
				d.ParseXml( xn );
				return true;
			}
		}
		return false;		}
		public bool	Validate()
		{
			//Scheme validation
			bool	vs = true;
			//Rule validation
			bool	vr = true;
			vr = true;

			return (vs && vr && d.Validate());
		}
		/// <summary>
		/// An empty name or a missing file returns false; a file that is not well-formed XML makes
		/// Load throw.
		/// </summary>
		public bool OpenFile( string fileName )
		{
			if (fileName.Length > 0)
			{
				FileInfo f = new FileInfo( fileName );
				if (f.Exists)
				{
					Load( fileName );
					return ReadXML( this );
				}
				else return false;
			}
			else return false;
		}
		public bool SaveFile( string fileName )
		{
			return SaveFile( fileName, null );
		}
		/// <summary>
		/// Each replaceList string is removed from the serialized text. The result is reparsed with
		/// LoadXml, which replaces this document's content, and then saved. It returns true
		/// whenever nothing throws, and text left malformed by the removals throws from LoadXml.
		/// </summary>
		public bool SaveFile( string fileName, string[] replaceList )
		{
			string x = ToXml();
			if (replaceList != null)
			{
				for (int i=0; i<replaceList.Length; i++)
				{
					x = x.Replace( replaceList[i], "" );
				}
			}
			LoadXml( x );
			Save( fileName );
			return true;
		}
	}
}
