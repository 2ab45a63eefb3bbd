/*
 * Typed, vertically displayed list of interest rate streams. Each parsed XML node becomes a stream
 * named with the list's own tag and is appended only when parsing succeeds, otherwise -1 is
 * returned.
 */
using System.Security;
using System.Xml;

namespace Drasazo.Finance.FpML
{
	public class InterestRateStreams:FpMLList
	{
		public InterestRateStreams(string name):base(name)
		{
			viewType = ListViewTypeEnum.vertical;
		}

		public InterestRateStream this[int index]
		{
			get{return (InterestRateStream)List[index];}
			set{List[index] = value;}
		}

		public int Add(InterestRateStream value){return base.Add(value);}

		public override int Add(XmlNode xn)
		{
			InterestRateStream item = new InterestRateStream(tagName);
			if(item.ParseXml(xn))
			{
				hasData = true;
				return base.Add(item);
			}
			return -1;
		}
	}
}
