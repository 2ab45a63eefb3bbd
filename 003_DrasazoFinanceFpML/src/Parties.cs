/*
 * Holds parties as a list of Party items, each with party ids, a name and accounts. Both Add
 * overloads set hasData. The XmlNode overload appends only if the new Party parses, and returns -1
 * otherwise. Typed wrappers give index, search, insert and remove access.
 */
using System;
using System.Xml;


namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Parties.
	/// </summary>
	public class Parties : FpMLList
	{
		public Parties() : base("party", typeof(Party))
 		{

		}

		public Party this[int index] 
		{
			get { return (Party)List[index]; }
			set { List[index] = value; }
		}

		public int Add(Party value)
		{
			hasData = true;
			return base.Add(value);
		}

		public override int Add(XmlNode xn)
		{
			Party val = new Party();
			if (val.ParseXml(xn))
			{
				hasData = true;
				return base.Add(val);
			}
			else
			{
				return -1;
			}
		}

		public int IndexOf(Party value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, Party value)
		{
			List.Insert(index, value);
		}

		public void Remove(Party value)
		{
			List.Remove(value);
		}

		public bool Contains(Party value)
		{
			return List.Contains(value);
		}
	}


	/// <summary>
	/// Summary description for Party.
	/// </summary>
	public class Party : FpMLElement
	{
		public PartyIds partyIds = new PartyIds();
		public FpMLString partyName = new FpMLString("partyName");
		public Accounts accounts = new Accounts();

		public Party()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			// The id attribute is given count 1, partyIds is registered with no count, and the
			// name and accounts get 0.
			attributes.Add("id", 1); 
			elements.Add(partyIds);
			elements.Add(partyName, 0);
			elements.Add(accounts, 0);
		}
	}
}
