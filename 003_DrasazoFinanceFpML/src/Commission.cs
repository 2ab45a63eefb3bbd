/*
 * Registers five commission children after the base ones. The denomination, tied to
 * CommissionDenominationEnum, and the amount are flagged 1; currency, the per-trade amount and an
 * FX rate are flagged 0.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Commission.
	/// </summary>
	public class Commission:FpMLElement
	{
		public Commission()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
            elements.Add(commissionDenomination, 1);
			elements.Add(commissionAmount,1);
			elements.Add(currency,0);
			elements.Add(commissionPerTrade,0);
			elements.Add(fxRate,0);
		}


		public FpMLEnum commissionDenomination = new FpMLEnum("commissionDenomination",typeof(CommissionDenominationEnum));
		public FpMLDecimal commissionAmount = new FpMLDecimal("commissionAmount");
		public Currency currency = new Currency();
		public FpMLDecimal commissionPerTrade = new FpMLDecimal("commissionPerTrade");
		public FxRate fxRate = new FxRate();
	}
}
