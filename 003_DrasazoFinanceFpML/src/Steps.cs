using System;
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class Steps : FpMLList
	{
		/// <summary>
		/// 
		/// </summary>
		public Steps () : base ()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="type"></param>
		public Steps (string name, System.Type type) : base (name, type)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="xn"></param>
		/// <returns></returns>
		public override int Add(XmlNode xn)
		{
			// Each node gets a new Step; a node that fails to parse is dropped and -1 is returned.
			Step step = new Step();
			if(step.ParseXml(xn))
			{
				// hasData is set only after a step parses successfully.
				hasData		= true;
				return(Add(step));
			}
			return(-1);
		}
	} // Steps
} // Drasazo.Finance.FpML
