/*
 * Registers two exchange ids, an integer multiplier, a futureContractReference string and a
 * plain-date maturity, all flagged 0. The first three match the children ExchangeTradedContract
 * registers.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Future.
	/// </summary>
	public class Future:UnderlyingAsset
	{
		public ExchangeId relatedExchangeId = new ExchangeId("relatedExchangeId");
		public ExchangeId optionsExchangeId = new ExchangeId("optionsExchangeId");
		public FpMLInt multiplier = new FpMLInt("multiplier");
		public FpMLString futureContractReference = new FpMLString("futureContractReference");
		public FpMLDate maturity = new FpMLDate("maturity");
		public Future()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(relatedExchangeId,0);
			elements.Add(optionsExchangeId,0);
			elements.Add(multiplier,0);
			elements.Add(futureContractReference,0);
			elements.Add(maturity,0);
		}
	}
}
