/*
 * Models a percentage rule as a payment percent and a reference to the notional amount it applies
 * to, both registered with count 1.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PercentageRule.
	/// </summary>
	public class PercentageRule : FpMLElement
	{
		public FpMLDecimal paymentPercent = new FpMLDecimal("paymentPercent");
		public Reference notionalAmountReference = new Reference("notionalAmountReference");

		public PercentageRule()
		{
		}

		public PercentageRule(string name) : base(name)
		{
		}

		public override void InitElements()
		{
			base.InitElements();	
			elements.Add(paymentPercent, 1);
			elements.Add(notionalAmountReference, 1);
		}
	}
}
