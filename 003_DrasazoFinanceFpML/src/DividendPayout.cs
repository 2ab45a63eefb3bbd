/*
 * Offers a choice between a payout ratio and a free-text payout condition, registered as one child
 * flagged 1. A dividendPayment pending payment follows, flagged 0.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for DividendPayout.
	/// </summary>
	public class DividendPayout:FpMLElement
	{
		public DividendPayout(){}
		public DividendPayout(string name) : base(name){}

		public override void InitElements()
		{
			base.InitElements();
			choiceDividend.Add(dividendPayoutRatio);
			choiceDividend.Add(dividendPayoutConditions);
			elements.Add(choiceDividend,1);
			elements.Add(dividendPayment,0);
		}
		/// <summary>
		/// The choice is protected, so code outside subclasses reaches only its two public
		/// alternatives.
		/// </summary>
		protected FpMLChoice choiceDividend = new FpMLChoice("choiceDividend");
		public FpMLDecimal dividendPayoutRatio=new FpMLDecimal("dividendPayoutRatio");
		public FpMLString dividendPayoutConditions=new FpMLString("dividendPayoutConditions");
		public PendingPayment dividendPayment=new PendingPayment("dividendPayment");
	}
}
