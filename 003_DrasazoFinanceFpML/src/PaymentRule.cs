/*
 * Wraps a percentage rule under an xsi:type attribute.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for PaymentRule.
	/// </summary>
	public class PaymentRule : FpMLElement
	{
		/// <summary>
		/// This is created with an empty name rather than with the parameterless constructor.
		/// </summary>
		public PercentageRule percentageRule = new PercentageRule("");

		public PaymentRule()
		{
		}

		public override void InitElements()
		{
			base.InitElements();	
			attributes.Add("xsi:type"); 
			elements.Add(percentageRule);
		}
	}
}
