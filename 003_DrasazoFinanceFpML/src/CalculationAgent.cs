/*
 * Models a calculation agent as a choice between a party reference and an enumerated party, and
 * records one validation rule for it.
 */
namespace Drasazo.Finance.FpML
{
    public class CalculationAgent : FpMLElement
    {
        public CalculationAgent()
            : base()
        {
        }

        protected FpMLChoice choiceCalculationAgent = new FpMLChoice("choiceCalculationAgent");
        public Reference calculationAgentPartyReference = new Reference("calculationAgentPartyReference");
        public FpMLEnum calculationAgentParty = new FpMLEnum("calculationAgentParty", typeof(CalculationAgentPartyEnum));

        public override void InitElements()
        {
            base.InitElements();
            // Both alternatives go into one FpMLChoice, which is then added to elements as a
            // single entry with argument 1.
            choiceCalculationAgent.Add(calculationAgentPartyReference);
            choiceCalculationAgent.Add(calculationAgentParty);
            elements.Add(choiceCalculationAgent, 1);
        }

        /// <summary>
        /// Records rule eqd-21 through the inherited ValidateResult with b still true, so this rule
        /// never fails the element; the return value then rests on base.Validate() alone.
        /// </summary>
        public override bool Validate()
        {
            if (!hasData)
            {
                return true;
            }

            bool res = true;
            bool b = true;
            string reason = "";
            string ruleID = "";

            ruleID = "eqd-21";
            reason = "Not implemented. (calculationAgentPartyReference must be present.)";
            ValidateResult(ruleID, b, reason);
            res &= b;
            reason = "";

            return res & base.Validate();
        }
    }
}
