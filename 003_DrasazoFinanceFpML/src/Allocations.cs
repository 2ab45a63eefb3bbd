/*
 * Models a list of allocations. Each allocation ties an allocation trade id to either an account
 * reference or a party reference, and to either a fraction or a notional amount. It can also hold
 * collateral, a credit charge, approvals and a confirmation date. The list parses only nodes named
 * allocation and shows its items vertically. Typed wrappers over the inner list give indexed
 * access, search, insert and removal.
 */
using System;
using System.Xml;


namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Allocations.
	/// </summary>
	public class Allocations : FpMLList
	{
		public Allocations() : base("allocations", true)
		{
			viewType = ListViewTypeEnum.vertical;
		}

		public Allocation this[int index] 
		{
			get { return (Allocation)List[index]; }
			set { List[index] = value; }
		}


		/// <summary>
		/// Parses an allocation child into a typed item; any other node, or one that does not
		/// parse, is not added and gives -1.
		/// </summary>
		public override int Add(XmlNode xn)
		{
			if (xn.Name != "allocation") return -1;
			Allocation element = new Allocation();
			if (element.ParseXml(xn))
			{
				hasData = true;
				return base.Add(element);
			}
			return -1;
		}

		public int Add(Allocation value)
		{
			// Unlike the XmlNode overload, this overload does not set hasData itself.
			return base.Add(value);
		}

		public int IndexOf(Allocation value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, Allocation value)
		{
			List.Insert(index, value);
		}

		public void Remove(Allocation value)
		{
			List.Remove(value);
		}

		public bool Contains(Allocation value)
		{
			return List.Contains(value);
		}
	}



	/// <summary>
	/// Summary description for Allocation.
	/// </summary>
	public class Allocation : FpMLElement
	{
		public PartyTradeIdentifier allocationTradeId = new PartyTradeIdentifier("allocationTradeId");
		protected FpMLChoice choiceReference = new FpMLChoice("choiceReference");
		public Reference accountReference = new Reference("accountReference");
		public Reference partyReference = new Reference("partyReference");
		protected FpMLChoice choiceAllocated = new FpMLChoice("choiceAllocated");
		public FpMLDecimal allocatedFraction = new FpMLDecimal("allocatedFraction");
		public Money allocatedNotional = new Money("allocatedNotional");
		public Collateral collateral = new Collateral();
		public Money creditChargeAmount = new Money("creditChargeAmount");
		public Approvals approvals = new Approvals();
		public FpMLDate masterConfirmationDate = new FpMLDate("masterConfirmationDate");

		public Allocation()
		{

		}



		public override void InitElements()
		{
			base.InitElements();
			elements.Add(allocationTradeId, 1);
			// accountReference and partyReference go into one choice, and that choice is
			// registered as a single child; fraction and notional are paired the same way below.
			choiceReference.Add(accountReference);
			choiceReference.Add(partyReference);
			elements.Add(choiceReference, 1);
			choiceAllocated.Add(allocatedFraction);
			choiceAllocated.Add(allocatedNotional);
			elements.Add(choiceAllocated, 1);
			elements.Add(collateral, 0);
			elements.Add(creditChargeAmount, 0);
			elements.Add(approvals, 0);
			// masterConfirmationDate is registered without the count that the other children pass.
			elements.Add(masterConfirmationDate);
		}
	}
}
