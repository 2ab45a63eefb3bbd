/*
 * Wraps an XML boolean whose text XmlConvert reads, accepting true, false, 1 and 0.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	public class FpMLBool : FpMLValue
	{
		public FpMLBool(string name):base(name){}
		public static implicit operator bool(FpMLBool b)
		{
			return  XmlConvert.ToBoolean(b.innerText);
		}

		public static bool operator !(FpMLBool b)
		{
			return ! ((bool)b);
		}
	}
}
