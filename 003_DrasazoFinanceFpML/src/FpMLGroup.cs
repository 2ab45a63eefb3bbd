using System;
using System.Xml;

using Drasazo.Finance.FpML;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLGroup.
	/// </summary>
	public class FpMLGroup  : FpMLElements
	{
		public FpMLGroup (string name):base(name)
		{}



		// Main Parse Class
		// The class does not have control over the outer tag.
		public override bool ParseXml(XmlNode xn)
		{
			// go through this childs initialized elements and see if the source xml node has matching tags
			foreach(FpMLBase b in this)
			{
				if(b.IsTagMatched(xn.Name))
				{
					b.ParseXml(xn);
					hasData=true;
				}
			}

			return hasData;
		}

		// The class does not have control over the outer tag.
		public override string ToXml()
		{
			string retVal="";
			bool hidden=false;
			if (hasData)
			{
				// hidden only suppresses the inner text; child elements are still written.
				if(innerText.Length==0 && !attributes.hasData && this.List.Count==0)
				{
					hidden=true;
				}
				foreach(FpMLBase p in this)
				{
					retVal+=p.ToXml();
				}
				// Inner text follows the children, with a newline only when the group has
				// children.
				if(m_isElement&&!hidden)
				{
					retVal+=innerText;
					if (Count>0) retVal+=Environment.NewLine;
				}
			}
			return retVal;			
		}

		// Tests if the tag exists
		public override bool IsTagMatched(string tag)
		{
			foreach(FpMLBase f in this.List)
			{
				if(f.tagName==tag)
				{
					return true;
				}
			}
			return false;
		}
	}
}
