/*
 * Groups three alternatives into one choice: open units, basket percentage and a money amount.
 * That choice is the only child registered, under the fixed tag constituentWeight.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for ConstituentWeight.
	/// </summary>
	public class ConstituentWeight:FpMLElement
	{
		public ConstituentWeight() : base("constituentWeight"){}

		public override void InitElements()
		{
			base.InitElements();
			choiceWeight.Add(openUnits);
			choiceWeight.Add(basketPercentage);
			choiceWeight.Add(basketAmount);
			// The choice is added with no flag argument, unlike most registrations in these types.
			elements.Add(choiceWeight);
		}
		public FpMLChoice choiceWeight = new FpMLChoice("choiceWeight");
		public FpMLDecimal openUnits=new FpMLDecimal("openUnits");
		public FpMLDecimal basketPercentage=new FpMLDecimal("basketPercentage");
		public Money basketAmount = new Money("basketAmount");
	}
}
