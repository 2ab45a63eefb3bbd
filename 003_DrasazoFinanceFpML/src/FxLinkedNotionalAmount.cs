/*
 * Holds the optional reset and spot fixing dates, the observed spot rate and the notional amount
 * of an FX-linked notional. It checks rule ird-43, which requires some data to be present when the
 * element is required.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class FxLinkedNotionalAmount:FpMLElement
	{
		/// <summary>
		/// Declared as FpMLDate but created as FpMLDateTime, so any behaviour that subclass
		/// overrides applies to both fixing dates.
		/// </summary>
		public FpMLDate resetDate = new FpMLDateTime("resetDate");
		public FpMLDate adjustedFxSpotFixingDate = new FpMLDateTime("adjustedFxSpotFixingDate");
		public FpMLDecimal observedFxSpotRate = new FpMLDecimal("observedFxSpotRate");
		public FpMLDecimal notionalAmount = new FpMLDecimal("notionalAmount");

		public FxLinkedNotionalAmount():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			elements.Add(resetDate, 0);
			elements.Add(adjustedFxSpotFixingDate, 0);
			elements.Add(observedFxSpotRate, 0);
			elements.Add(notionalAmount, 0);
		}

		public override bool Validate() 
		{
			bool isValid = true;
			bool result = true;
			string message = "";
			string ruleNo = "";
			// There is no early return on missing data. An empty element fails only when minOccurs
			// is above zero and passes otherwise.
			if (hasData) 
			{
				result = true;
				message = "At least one element has data.";
			} 
			else  if(minOccurs > 0)
			{
				result = false;
				message = "No element has data.";
			}
			else 
			{
				result = true;
				message = "fxLinkedNotionalAmount not required.";
			}
			ruleNo = "ird-43";
			ValidateResult(ruleNo, result, message);
			isValid &= result;
			message = "";
			return isValid & base.Validate();
		}
	}
}
