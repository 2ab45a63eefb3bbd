/*
 * Typed list of string values that share one tag name; adding an item, whether parsed from an XML
 * node or passed in, marks the list as holding data, and a node with no data returns -1.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLStrings.
	/// </summary>
	public class FpMLStrings : FpMLList
	{
		public FpMLStrings(){}
		public FpMLStrings(string name):base(name){}

		public new FpMLString this[int index] 
		{ 
			get { return (FpMLString)List[index]; }
			set { List[index]=value; }
		}

		public override int Add(XmlNode xn)
		{
			FpMLString aFV = new FpMLString(tagName);
			if (aFV.ParseXml(xn)) 
			{
				hasData=true;
				return base.Add(aFV);
			}
			return -1;
		}

		public int Add(FpMLString value)
		{
			hasData=true;
			return base.Add(value);
		}

	}
}
