/*
 * Wraps one independent amount as its only child.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for Collateral.
	/// </summary>
	public class Collateral : FpMLElement
	{

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(independentAmount, 1);
		}

		/// <summary>
		/// This field is declared below InitElements, but the order does not matter because C# runs
		/// field initializers before any constructor body.
		/// </summary>
		public IndependentAmount independentAmount = new IndependentAmount();


		public Collateral()
		{

		}
	}
}
