/*
 * Carries one validation outcome: a rule object built from the rule id, the reason text, and a
 * fresh rules collection.
 */
using System;

namespace Drasazo.Finance.FpML 
{
	public class FpMLValidationEventArgs: EventArgs
	{
		public  string reason="";
		public  FpMLValidationRule rule;
		
		public  FpMLValidationRules rules = new FpMLValidationRules();
		
		public FpMLValidationEventArgs(string ruleId, string reasonDesc) 
		{
			rule = new FpMLValidationRule(ruleId);
			reason = reasonDesc;
		}
		
	}
}
