/*
 * Extends an interval with an optional weekly roll convention and checks rule ird-49: the
 * convention must be present exactly when the inherited period is "W". Validate covers all four
 * cases, records the outcome and combines it with the base checks.
 */
namespace Drasazo.Finance.FpML
{
	/// <summary>
	/// 
	/// </summary>
	public class ResetFrequency : Interval
	{
		/// <summary>
		/// 
		/// </summary>
		public FpMLEnum weeklyRollConvention = new FpMLEnum("weeklyRollConvention", typeof(WeeklyRollConventionEnum));
		/// <summary>
		/// 
		/// </summary>
		public ResetFrequency () : base()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		public ResetFrequency (string name) : base(name)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void InitElements()
		{
			base.InitElements();
			// Added with an explicit 0, unlike the 1 flag used for other members.
			elements.Add(weeklyRollConvention, 0);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override bool Validate()
		{
			// With no data nothing is checked and the base checks do not run.
			if(! hasData)
				return(true);

			bool validated = true;
			bool result = true;
			string desc = "";
			string ruleId = "";

			// Four cases: convention and "W" passes, convention without "W" fails, "W" without
			// convention fails, neither passes.
			if(weeklyRollConvention.hasData)
			{
				// The comparison is exact, so a lowercase "w" counts as not weekly.
				if(period.innerText == "W")
				{
					result = true;
					desc	= "weeklyRollConvention has data and period is " + period.innerText;
				}
				else
				{
					result = false;
					desc	= "weeklyRollConvention has data but period(" + period.innerText + ") is not W";
				}
			}
			else
			{
				if(period.innerText == "W")
				{
					result = false;
					desc	= "weeklyRollConvention has no data but period is " + period.innerText;
				}
				else
				{
					result = true;
					desc	= "weeklyRollConvention has no data and period(" + period.innerText + ") is not W";
				}
			}

			// The rule id is set after the branches because every path reports under ird-49.
			ruleId      = "ird-49";
			ValidateResult(ruleId, result, desc);
			validated &= result;
			desc = "";

			// The single & makes base.Validate run even when ird-49 failed.
			return(validated & base.Validate());
		}
	} // ResetFrequency
} // Drasazo.Finance.FpML
