namespace Drasazo.Finance.FpML
{
	/*
	 * This encapsulates the choice between 'party' or 'account'
	 **/
	/// <summary>
	/// Summary description for PartyRole.
	/// </summary>
	public class PartyRole : FpMLElement
	{
		protected FpMLChoice choiceRole = new FpMLChoice("choiceRole");
		public Reference party = new Reference("party");
		public Reference account = new Reference("account");

		public PartyRole()
		{
		}

		public PartyRole(string name) : base(name)
		{
		}

		/// <summary>
		/// Party and account references form a choice, so only one of them is expected.
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();	
			choiceRole.Add(party);
			choiceRole.Add(account);
			elements.Add(choiceRole);
		}
	}
}
