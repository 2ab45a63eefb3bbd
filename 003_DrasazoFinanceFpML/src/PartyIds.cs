/*
 * Reads party identifiers and the simple text values they build on. FpMLValue parses a node's
 * inner text and attributes and writes them back as an escaped XML element. FpMLString adds a way
 * to fill a value from a single attribute. PartyId adds a partyIdScheme attribute, and the
 * PartyIds list wraps each id that parses.
 */
using System;
using System.Security;
using System.Xml;


namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PartyIds.
	/// </summary>
	public class PartyIds : FpMLList
	{
		public PartyIds() 
		{
		}

		public PartyIds(string name): base(name)
		{
		}

		public PartyId this[int index] 
		{
			get { return (PartyId)List[index]; }
			set { List[index] = value; }
		}

		public override int Add(XmlNode xn)
		{
			// Each new id takes the list's own tagName rather than a fixed one.
			PartyId newPartyId = new PartyId(tagName);
			if (newPartyId.ParseXml(xn))
			{
				hasData = true;
				return base.Add(newPartyId);
			}
			else
			{
				return -1;
			}
		}

		public int Add(PartyId value, int minOcc) 
		{
			value.minOccurs = minOcc;
			hasData = true;
			return base.Add(value);
		}

	}


	/*
	 * This is a superclass that handles NODE values.
	 * FpMLBool, FpMLString, FpMLBinary, FpMLDate, FpMLDecimal
	 * FpMLDateTime, FpMLMonth, FpMLYear, FpMLTime
	 * */
	public class FpMLValue : FpMLElement
	{
		public FpMLValue(string name) : base(name)
		{
			// This is used as the size of the HTML input field below.
			innerTextMaxLength = 10;
		}

		public override string htmlEditString()
		{
			return "<input type='text' name='" + htmlTagName + "' value='" + htmlValueString + "' size='" + innerTextMaxLength + "'>";			
		}

		public override string ToXml()
		{
			// Without data nothing is written, not even an empty tag.
			if (hasData)
			{
				string val = "<" + tagName;
				val += attributes.ToXml();
				// The text is escaped, so A&B is written as A&amp;B.
				val += ">" + SecurityElement.Escape(innerText) + "</" + tagName + ">" + Environment.NewLine;
				return val;
			}
			
			return "";
		}

		public override bool ParseXml(XmlNode xn)
		{
			try
			{
				innerText = xn.InnerText;
				// This is set even when the inner text is empty.
				hasData = true;
			}
			catch
			{
				hasData = false;
			}
			attributes.ParseXml(xn);
			// Parsing succeeds if either the text was read or any attribute was found.
			return hasData || attributes.hasData;
		}
	}

	/* 
	 *	<xsd:complexType name="FpMLString" mixed="true">
		   <xsd:attribute name="id" type="xsd:ID" use="optional"/>
		   <xsd:attribute name="href" type="xsd:IDREF" use="optional"/>
	   </xsd:complexType>
	 */
	public class FpMLString : FpMLValue
	{
		public string v = "";

		public FpMLString(string name) : base(name)
		{
		}

		public bool ParseAttribute(XmlNode xn, string attr)
		{
			v = GetAttribute(xn, attr);
			// An empty attribute value clears hasData, yet the method still returns true.
			if (v.Length > 0)
			{
				hasData = true;
			}
			else
			{
				hasData = false;
			}
			return true;
		}
		
	}

	/*
	 *	<xsd:attribute name="partyIdScheme" type="xsd:anyURI" use="optional"/>
	 * */

	public class PartyId : FpMLString
	{
		public PartyId() : base("partyId")
	{
	}

		public PartyId(string name) : 
			base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements();	
			attributes.Add("partyIdScheme"); 
		}
	}
}
