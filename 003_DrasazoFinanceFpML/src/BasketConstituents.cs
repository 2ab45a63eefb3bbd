/*
 * A typed list of BasketConstituent entries built on FpMLList. Add(XmlNode) builds a fresh
 * constituent and appends it only when that constituent's ParseXml returns true; otherwise it
 * returns -1. The typed helpers forward to List.
 */
using System;
using System.Xml;

namespace Drasazo.Finance.FpML
{
	public class BasketConstituents:FpMLList
	{
		public BasketConstituents(){}
		public BasketConstituents(string name):base(name){}

		/// <summary>
		/// The explicit cast throws InvalidCastException if a stored item is not a
		/// BasketConstituent.
		/// </summary>
		public BasketConstituent this[int index]{get{return (BasketConstituent)List[index];} set{List[index]=value;}}

		public override int Add(XmlNode xn)
		{
			BasketConstituent c=new BasketConstituent();
			if(c.ParseXml(xn))
				return base.Add(c);

			return -1;
		}

		public int Add(BasketConstituent  value)
		{
			hasData=true;
			return(base.Add(value));
		}
			
		public int IndexOf(BasketConstituent  value)
		{
			return(List.IndexOf(value));
		}

		public void Insert(int index, BasketConstituent  value)
		{
			List.Insert(index,value);
		}

		public void Remove(BasketConstituent  value)
		{
			List.Remove(value);
		}

		public bool Contains(BasketConstituent  value)
		{
			return(List.Contains(value));
		}

		public override bool ParseXml(XmlNode xn)
		{
			return base.ParseXml (xn);
		}
	}
}
