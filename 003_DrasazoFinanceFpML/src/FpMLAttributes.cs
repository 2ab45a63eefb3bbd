using System;
using System.Collections;
using System.Xml;

using Drasazo.Finance;
using Drasazo.Finance.FpML;

// Class Attributes of the FpMLClasses
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLAttributes.
	/// </summary>
	public class FpMLAttributes : System.Collections.Hashtable
	{
		public string v = "";

		public bool hasData = false;

		// Link to parent class to notify of any changes.
		protected FpMLBase m_parent;

		/// <summary>
		/// Default constructor.
		/// Add to the hashtable your list of default attributes that are defined
		/// in your class as properties which point to an instance of this class.
		/// </summary>
		public FpMLAttributes()
		{
		}

		/// <summary>
		/// Returns the stored attribute when the key exists; otherwise a new unattached attribute,
		/// so callers never get null but changes to it are not kept.
		/// </summary>
		public FpMLAttribute GetAttribute(string key)
		{
			if(this.ContainsKey(key))
			{
				return (FpMLAttribute)this[key];
			}
			return new FpMLAttribute(key);
		}

		public void ClearData(string requiredDefault)
		{
			foreach(FpMLAttribute a in this.Values)
			{
				a.ClearData(requiredDefault);
			}
		}

		public string ToHTML(bool isEdit)
		{
			string retVal="";
			// Outside edit mode an attribute set that never had anything added renders as an empty
			// string.
			if(isEdit||this.hasData)
			{
				foreach(FpMLAttribute a in this.Values)
				{
					retVal+=a.ToHTML(isEdit);
				}
			}
			return retVal;
		}

		public string ToHTML()
		{
			return ToHTML(false);
		}

		// Compare element's list.
		public static bool operator == (FpMLAttributes b1, FpMLAttributes b2)
		{
			if((object)b1==null || (object)b2==null)
			{
				return (object)b1==(object)b2;
			}
			bool match=false;
			// Equality means both sets hold the same tag names with equal inner text; the two
			// passes check each side against the other, so order of entries does not matter.
			foreach(FpMLAttribute a in b1.Values)
			{
				match=false;
				foreach(FpMLAttribute b in b2.Values)
				{
					if(a.tagName==b.tagName)
					{
						// Checks to see if the data is different
						if(a.innerText!=b.innerText)
						{
							return false;
						}
						match=true;
					}
				}
				if(!match)
				{
					return false;
				}
			}
			foreach(FpMLAttribute a in b2.Values)
			{
				match=false;
				foreach(FpMLAttribute b in b1.Values)
				{
					if(a.tagName==b.tagName)
					{
						// Checks to see if the data is different
						if(a.innerText!=b.innerText)
						{
							return false;
						}
						match=true;
					}
				}
				if(!match)
				{
					return false;
				}
			}
			// If we made it here then they are all the same.
			return true;
		}

		// Compare element's list.
		public static bool operator != (FpMLAttributes b1, FpMLAttributes b2)
		{
			return !(b1==b2);
		}

		/// <summary>
		/// Any add marks the set as having data, even when the key already exists and nothing is
		/// stored.
		/// </summary>
		public override void Add (Object key, Object value)
		{
			hasData=true;
			// Duplicate keys are ignored silently instead of throwing as the base Hashtable would.
			if(!this.ContainsKey(key))
			{
				base.Add(key,value);
			}
		}
		public int Add(FpMLAttribute value)
		{
			return Add(value,0);
		}
		/// <summary>
		/// The attribute's minOccurs is set before the duplicate check, so a rejected duplicate
		/// still has its minOccurs changed.
		/// </summary>
		public int Add(FpMLAttribute value, int minO)
		{
			hasData=true;
			value.minOccurs=minO;
			if(!this.ContainsKey(value.tagName))
			{
				base.Add(value.tagName,value);
			}
			// Returns 1 whether or not the attribute was stored.
			return 1;
		}

		public int Add(String value,int minO)
		{
			hasData=true;
			// Returns 0 for a duplicate name and 1 when a new attribute was created.
			if(this.ContainsKey(value))
			{
				return 0;
			}
			else
			{
				FpMLAttribute element = new FpMLAttribute(value);
				element.minOccurs=minO;
				base.Add(element.tagName,element);
			}
			return 1;
		}

		public int Add(String value)
		{
			hasData=true;
			if(this.ContainsKey(value))
			{
				return 0;
			}
			else
			{
				FpMLAttribute element = new FpMLAttribute(value);
				base.Add(value,element);
			}
			return 1;
		}
		public bool ParseXml(XmlNode xn)
		{
			foreach(FpMLAttribute a in this.Values)
			{
				// hasData only ever turns on here; a parse that matches nothing leaves an earlier
				// true value in place.
				hasData |= a.ParseXml(xn);
			}
			return hasData;
		}

		public string ToXml()
		{
			string retVal="";
			// Any exception while writing stops output and returns what was built so far.
			try
			{
				foreach(FpMLAttribute a in this.Values)
				{
					// Attributes named "none" are placeholders and are never written to XML.
					if(a.tagName!="none")
					{
						retVal+=a.ToXml();
					}
				}
			}
			catch
			{
			}
			return retVal;
		}
	}
}
