/*
 * Holds one choice between a reference to another amount and an FX rate. That choice is registered
 * as the only child, with no flag argument.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// Summary description for FxConversion.
	/// </summary>
	public class FxConversion:FpMLElement
	{
		public FxConversion()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			
			choiceConversion.Add(amountRelativeTo);
			choiceConversion.Add(fxRate);
			elements.Add(choiceConversion);
		}
		protected FpMLChoice choiceConversion = new FpMLChoice("choiceConversion");
		public Reference amountRelativeTo = new Reference("amountRelativeTo");
		public FxRate fxRate = new FxRate();
	}
}
