/*
 * Holds an early termination right: an optional single-party option, the exercise, its notice and
 * a follow-up flag, plus the calculation agent, cash settlement and adjusted dates. InitElements
 * registers these children in that order. Validate checks two cross-references inside the cash
 * settlement, reporting each through ValidateResult, and then defers to the base validation.
 */
namespace Drasazo.Finance.FpML
{
    public class OptionalEarlyTermination : FpMLElement
    {
        public SinglePartyOption singlePartyOption = new SinglePartyOption();
        public ChoiceExercise exercise = new ChoiceExercise();
        public ExerciseNotice exerciseNotice = new ExerciseNotice();
        public FpMLBool followUpConfirmation = new FpMLBool("followUpConfirmation");
        public CalculationAgent calculationAgent = new CalculationAgent();
        public CashSettlement cashSettlement = new CashSettlement();
        public OptionalEarlyTerminationAdjustedDates optionalEarlyTerminationAdjustedDates = new OptionalEarlyTerminationAdjustedDates();

        public OptionalEarlyTermination() : base() { }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(singlePartyOption, 0);
            elements.Add(exercise, 1);
            elements.Add(exerciseNotice, 0);
            elements.Add(followUpConfirmation, 0);
            elements.Add(calculationAgent, 1);
            elements.Add(cashSettlement, 1);
            elements.Add(optionalEarlyTerminationAdjustedDates, 0);

        }

        /// <summary>
        /// Runs rules ird-46 and ird-47 in turn and reports each to ValidateResult with its id and
        /// a readable message. Each outcome is folded into validated, so a single failure makes the
        /// whole result false.
        /// </summary>
        public override bool Validate()
        {

            // An element with no data passes outright, and no rule is reported in that case.
            if (!hasData) { return true; }

            bool validated = true;
            bool result = true;
            string message = "";
            string ruleId = "";

            #region ird-46
            ruleId = "ird-46";
            // An empty href means the valuation date points at nothing, so ird-46 passes with a
            // no-data message instead of comparing.
            if (cashSettlement.cashSettlementValuationDate.dateRelativeTo.GetAttribute("href").innerText.Length > 0)
            {
                // The href must match the payment date's id. For href p1 and id p1 the rule
                // passes; for p1 against p2 it fails, and both values go into the message.
                if (cashSettlement.cashSettlementValuationDate.dateRelativeTo.GetAttribute("href").innerText == cashSettlement.cashSettlementPaymentDate.GetAttribute("id").innerText)
                {
                    result = true;
                    message = "cashSettlement/cashSettlementValuationDate/dateRelativeTo/@href = cashSettlement/cashSettlementPaymentDate/@id (" + cashSettlement.cashSettlementPaymentDate.GetAttribute("id").innerText + ")";
                }
                else
                {
                    result = false;
                    message = "cashSettlement/cashSettlementValuationDate/dateRelativeTo/@href (" + cashSettlement.cashSettlementValuationDate.dateRelativeTo.GetAttribute("href").innerText + ") is not equal to cashSettlement/cashSettlementPaymentDate/@id (" + cashSettlement.cashSettlementPaymentDate.GetAttribute("id").innerText + ")";
                }
            }
            else
            {
                result = true;
                message = "cashSettlement/cashSettlementValuationDate/dateRelativeTo/@href has no data.";
            }
            ValidateResult(ruleId, result, message);
            validated &= result;
            message = "";
            #endregion

            #region ird-47
            ruleId = "ird-47";
            // ird-47 repeats the same pattern one level deeper: the payment date's relative date
            // must point at the id of whichever exercise alternative is chosen. The message names
            // that alternative by its tagName.
            if (cashSettlement.cashSettlementPaymentDate.relativeDate.dateRelativeTo.GetAttribute("href").innerText.Length > 0)
            {
                if (cashSettlement.cashSettlementPaymentDate.relativeDate.dateRelativeTo.GetAttribute("href").innerText == exercise.choice.GetAttribute("id").innerText)
                {
                    result = true;
                    message = "cashSettlement/cashSettlementPaymentDate/relativeDate/dateRelativeTo/@href = " + exercise.choice.tagName + "/@id (" + exercise.choice.GetAttribute("id").innerText + ")";
                }
                else
                {
                    result = false;
                    message = "cashSettlement/cashSettlementPaymentDate/relativeDate/dateRelativeTo/@href (" + cashSettlement.cashSettlementPaymentDate.relativeDate.dateRelativeTo.GetAttribute("href").innerText + ") <> " + exercise.choice.tagName + "/@id (" + exercise.choice.GetAttribute("id").innerText + ")";
                }
            }
            else
            {
                result = true;
                message = "cashSettlement/cashSettlementPaymentDate/relativeDate/dateRelativeTo/@href has no data.";
            }
            ValidateResult(ruleId, result, message);
            validated &= result;
            message = "";
            #endregion

            // The non-short-circuit & means base.Validate runs even after a rule has failed, so
            // its own checks are still reported.
            return (validated & base.Validate());
        }
    }
}
