/*
 * Holds a party's accounts as a list of Account items parsed from XML nodes, and defines the
 * account element and the identifier that carries its accountIdScheme attribute.
 */
using System.Xml;
using System.Reflection.Emit;


namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Accounts.
	/// </summary>
	public class Accounts : FpMLList
	{
		public Accounts()
		{
		}

		public Accounts(string name): base(name)
		{

		}

		public Account this[int index] 
		{

			get { return (Account)List[index]; }
			set { List[index] = value; }
		}

		public override int Add(XmlNode xn)
		{
			// A fresh Account parses the node, and only on success is the list marked as holding
			// data and the item appended; otherwise -1 comes back and the list is left unchanged.
			Account newAccount = new Account();
			if (newAccount.ParseXml(xn))
			{
				hasData = true;
				return base.Add(newAccount);
			}
			else
			{
				return -1;
			}
		}

		public int Add(Account value, int minOcc) 
		{
			// The caller's count is written onto the item before it joins the list.
			value.minOccurs = minOcc;
			hasData = true;
			return base.Add(value);
		}
	}


	public class Account : FpMLElement
	{
		public AccountId accountId = new AccountId();
		public FpMLString accountName = new FpMLString("accountName");
		public Reference accountBeneficiary = new Reference("accountBeneficiary");

		public Account()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id", 1); 
			elements.Add(accountId, 1);
			elements.Add(accountName, 0);
			elements.Add(accountBeneficiary, 0);
		}
	}

	public class AccountId : FpMLSchemeElement
	{
		public AccountId() : base("accountIdScheme")
		{
		}
		public override void InitElements()
		{
			base.InitElements();	
			FpMLSchemeAttribute attr = new FpMLSchemeAttribute("accountIdScheme");
			attributes.Add(attr);
		}
	}
}
