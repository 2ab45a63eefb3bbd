/*
 * Links a party reference to trader details, passing count 1 for the reference and 0 for the
 * trader.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PartyTradeInformation.
	/// </summary>
	public class PartyTradeInformation : FpMLElement
	{
		public Reference partyReference = new Reference("partyReference");
		public Trader trader = new Trader();

		public PartyTradeInformation()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(partyReference, 1);
			elements.Add(trader, 0);
		}
	}
}
