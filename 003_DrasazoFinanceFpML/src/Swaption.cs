/*
 * Models a swaption: buyer and seller references, an optional premium, the exercise and its
 * procedure, a calculation agent, optional cash settlement, a straddle flag, adjusted dates and
 * the underlying swap. InitElements registers them in that order. Validate applies rule ird-48,
 * matching the cash settlement payment date to the chosen exercise, and then runs the base checks.
 */
namespace Drasazo.Finance.FpML
{
    public class Swaption : Product
    {
        public Reference buyerPartyReference = new Reference("buyerPartyReference");
        public Reference sellerPartyReference = new Reference("sellerPartyReference");
        public Payment premium = new Payment("premium");
        public ChoiceExercise exercise = new ChoiceExercise();
        public ExerciseProcedure exerciseProcedure = new ExerciseProcedure();
        public CalculationAgent calculationAgent = new CalculationAgent();
        public CashSettlement cashSettlement = new CashSettlement();
        public FpMLBool swaptionStraddle = new FpMLBool("swaptionStraddle");
        public SwaptionAdjustedDates swaptionAdjustedDates = new SwaptionAdjustedDates();

        public Swap swap = new Swap();

        public Swaption() : base()
        {
        }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(buyerPartyReference, 1);
            elements.Add(sellerPartyReference, 1);
            elements.Add(premium, 0);
            elements.Add(exercise, 1);
            elements.Add(exerciseProcedure, 1);
            elements.Add(calculationAgent, 1);
            elements.Add(cashSettlement, 0);
            elements.Add(swaptionStraddle, 1);
            elements.Add(swaptionAdjustedDates, 0);
            elements.Add(swap, 1);

        }
        /// <summary>
        /// Returns true straight away when the swaption has no data. Otherwise it reports ird-48
        /// through ValidateResult and combines that result with the base result.
        /// </summary>
        public override bool Validate()
        {
            if (!hasData) { return true; }

            bool validated = true;
            bool result = true;
            string message = "";
            string ruleId = "";

            #region ird-48
            ruleId = "ird-48";
            // The rule reads cashSettlement even though it is registered with flag 0, and an empty
            // href passes with a no-data message. A non-empty href must equal the id of the
            // selected exercise: href ex1 passes against id ex1 and fails against ex2.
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

            // & rather than && ensures base.Validate still runs after ird-48 fails.
            return (validated & base.Validate());
        }
    }
}
