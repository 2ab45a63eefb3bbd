/*
 * Adds three children to the underlying-asset registrations: a term interval flagged 1, then a
 * payment-frequency interval and a day-count fraction, both flagged 0.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Deposit.
	/// </summary>
	public class Deposit:UnderlyingAsset
	{

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(term,1);
			elements.Add(paymentFrequency,0);
			elements.Add(dayCountFraction,0);
		}
		public Interval term = new Interval("term");
		public Interval paymentFrequency = new Interval("paymentFrequency");
		public DayCountFraction dayCountFraction =  new DayCountFraction();

		public Deposit()
		{
		}

	}
}
