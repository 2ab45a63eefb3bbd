/*
 * Vertically shown list of Trade objects.
 */
using System.Xml;

namespace Drasazo.Finance.FpML
{
	public class Trades : FpMLList
	{
		public new Trade this[int index]
		{
			get{return (Trade) List[index];}
			set{List[index]=value;}
		}



		public Trades(){}

		public Trades(string name):base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements ();
			viewType= ListViewTypeEnum.vertical;
		}
		/// <summary>
		/// Parses the node into a Trade named like this list; only a successful parse adds it and
		/// sets hasData, otherwise -1 is returned.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			Trade trade= new Trade(this.tagName);
			if(trade.ParseXml(xn))
			{
				this.hasData= true;
				return this.Add(trade);
			}else 
			{
				return -1;
			}
		}


		public int Add(Trade  value, int minOcc )
		{
			value.minOccurs= minOcc;
			hasData= true;
			return this.Add(value);
		}
	}
}
