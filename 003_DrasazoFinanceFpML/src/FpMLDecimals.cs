/*
 * Typed list of decimal values, filled from XML nodes or added directly; each item converts to
 * decimal from its text through System.Convert, which uses the current culture.
 */
using System;
using System.Xml;

namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FpMLDecimals.
	/// </summary>
	public class FpMLDecimals : FpMLList
	{
		public FpMLDecimals(string name):base(name){}

		public new FpMLDecimal this[int index] 
		{ 
			get { return (FpMLDecimal)List[index]; }
			set { List[index]=value; }
		}

		public override int Add(XmlNode xn)
		{
			// Each node becomes a new FpMLDecimal under the list's own tag; a node that yields no
			// data is not added, returns -1 and leaves hasData unchanged.
			FpMLDecimal aFV = new FpMLDecimal(tagName);
			if (aFV.ParseXml(xn)) 
			{
				hasData=true;
				return base.Add(aFV);
			}
			return -1;
		}

		public int Add(FpMLDecimal value)
		{
			hasData=true;
			return base.Add(value);
		}

		public int IndexOf(FpMLDecimal value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, FpMLDecimal value)
		{
			List.Insert(index, value);
		}

		public void Remove(FpMLDecimal value)
		{
			List.Remove(value);
		}

		public bool Contains(FpMLDecimal value)
		{
			return List.Contains(value);
		}

		public override bool ParseXml(System.Xml.XmlNode xn)
		{
			return base.ParseXml (xn);
		}
	}


	/// <summary>
	/// Summary description for FpMLDecimal.
	/// </summary>
	public class FpMLDecimal: FpMLValue
	{
		public FpMLDecimal(string name):base(name)
		{
			// A text length limit of 10, which fits for example 1234567.89.
			this.innerTextMaxLength = 10;
			this.innerTextType=InnerTextTypeEnum.nuermic;
		}

		public static implicit operator decimal(FpMLDecimal d)
		{
			return System.Convert.ToDecimal(d.innerText);
		}


	}
}
