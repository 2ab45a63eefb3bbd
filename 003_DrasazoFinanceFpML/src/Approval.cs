/*
 * Describes an approval as type, status and approver strings, with count 1 for the first two and 0
 * for approver. It gathers approvals into a typed list with index, search, insert and remove
 * wrappers.
 */
using System;


namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Approval.
	/// </summary>
	public class Approval : FpMLElement
	{

		public FpMLString type = new FpMLString("type");
		public FpMLString status = new FpMLString("status");
		public FpMLString approver = new FpMLString("approver");

		public Approval()
		{
			
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(type, 1);
			elements.Add(status, 1);
			elements.Add(approver, 0);		
		}
	}

	public class Approvals : FpMLList
	{
		public Approvals() : base("approvals")
		{
		}

		public Approval this[int index] 
		{
			get { return (Approval)List[index]; }
			set { List[index] = value; }
		}


		public int Add(Approval value)
		{
			// Unlike several other lists here, this Add does not set hasData itself.
			return base.Add(value);
		}

		public int IndexOf(Approval value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, Approval value)
		{
			List.Insert(index, value);
		}

		public void Remove(Approval value)
		{
			List.Remove(value);
		}

		public bool Contains(Approval value)
		{
			return List.Contains(value);
		}
	}

}
