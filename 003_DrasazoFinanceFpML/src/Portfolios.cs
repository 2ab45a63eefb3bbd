/*
 * Lists portfolios parsed from XML nodes. Each new Portfolio can hold its own Portfolios list, so
 * parsing recurses through nested portfolio nodes.
 */
using System.Xml;


namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Portfolios.
	/// </summary>
	public class Portfolios : FpMLList
	{
		public Portfolios() 
		{
		}

		public Portfolios(string name): base(name)
		{
		}

		public Portfolio this[int index] 
		{

			get { return (Portfolio)List[index]; }
			set { List[index] = value; }
		}

		public override int Add(XmlNode xn)
		{
			Portfolio newPortfolio = new Portfolio();
			if (newPortfolio.ParseXml(xn))
			{
				hasData = true;
				return base.Add(newPortfolio);
			}
			else
			{
				return -1;
			}
		}

		public int Add(Portfolio value, int minOcc) 
		{
			// The count is written onto the item and hasData is set before the item is appended.
			value.minOccurs = minOcc;
			hasData = true;
			return base.Add(value);
		}
	}
}
