/*
 * Holds one extension event, made of an id attribute and two required adjusted dates, and checks
 * rule ird-42: the exercise date must not fall after the extended termination date.
 */
using System.Security;

namespace Drasazo.Finance.FpML
{
	public class ExtensionEvent:FpMLElement
	{
		public FpMLDate adjustedExerciseDate = new FpMLDate("adjustedExerciseDate");
		public FpMLDate adjustedExtendedTerminationDate = new FpMLDate("adjustedExtendedTerminationDate");

		public ExtensionEvent():base()
		{
		}

		public override void InitElements()
		{
			base.InitElements();
			attributes.Add("id");
			elements.Add(adjustedExerciseDate, 1);
			elements.Add(adjustedExtendedTerminationDate, 1);
		}

		public override bool Validate() 
		{
			if (!hasData) 
			{
				return true;
			}
			bool isValid = true;
			bool result = true;
			string message = "";
			string ruleNo = "";
			// Equal dates pass. The comparison goes through the date type's operator, and the
			// outcome is recorded whether it passes or fails.
			if (adjustedExerciseDate <= adjustedExtendedTerminationDate) 
			{
				result = true;
				message = "adjustedExerciseDate("+adjustedExerciseDate.innerText+") "+
					"<= adjustedExtendedTerminationDate ("+(string)adjustedExtendedTerminationDate+")";
			} 
			else 
			{
				result = false;
				message = "adjustedExerciseDate("+adjustedExerciseDate.innerText+") "+
					"> adjustedExtendedTerminationDate ("+(string)adjustedExtendedTerminationDate+")";
			}
			ruleNo = "ird-42";
			ValidateResult(ruleNo, result, message);
			isValid &= result;
			message = "";
			// & does not short-circuit, so the base checks still run and record their results even
			// after ird-42 has failed.
			return isValid & base.Validate();
		}
	}
}
