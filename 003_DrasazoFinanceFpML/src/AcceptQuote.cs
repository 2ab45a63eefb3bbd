namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Consist of one or more individual trade elements for the encapsulation of data defining an acceptance of an indicative quote;
	/// a list of parties involved with the quote.
	/// </summary>
	public class AcceptQuote:ResponseMessage
	{
		public override void InitElements()
		{
			base.InitElements ();
			// The trades and the parties defining them are both required in an acceptance.
			elements.Add(trades,1);
			elements.Add(parties,1);
		}

		public Trades trades=new Trades();
		public Parties parties=new Parties();

		public AcceptQuote(){}
	}
}
