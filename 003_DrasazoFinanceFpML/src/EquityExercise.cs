/*
 * Models the equity exercise block: the exercise style, a choice between automatic exercise and
 * prepayment, the valuation, and the settlement terms. InitElements registers the style choice,
 * then a payment choice built from two alternatives, then the valuation and settlement children.
 * Validate checks rule eqd-15, which ties the valuation date to the European expiration date, and
 * then runs the base class checks.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

    /// <summary>
    /// Derivatives for equity exercise.
    /// </summary>
    public class EquityExercise:FpMLElement
    {
        /// <summary>
        /// Its choice.tagName names the chosen exercise style; eqd-15 here and EquityOption's
        /// eqd-17 and eqd-18 compare it with element names.
        /// </summary>
        public ChoiceEquityExercise choiceEquityExercise=new ChoiceEquityExercise();
        /// <summary>
        /// Protected container holding automaticExercise and prePayment as alternatives; only the
        /// container itself is added to elements.
        /// </summary>
        protected FpMLChoice choicePayment = new FpMLChoice("choicePayment");
        public FpMLBool automaticExercise = new FpMLBool("automaticExercise");
        public PrePayment prePayment = new PrePayment();
        public EquityValuation equityValuation=new EquityValuation();
        public AdjustableOrRelativeDate settlementDate = new AdjustableOrRelativeDate("settlementDate");
        public Currency settlementCurrency=new Currency("settlementCurrency");
        public SettlementPriceSource settlementPriceSource=new SettlementPriceSource();
        public FpMLEnum settlementType=new FpMLEnum("settlementType",typeof(SettlementTypeEnum));
        public AdjustableOrRelativeDate settlementMethodElectionDate = new AdjustableOrRelativeDate("settlementMethodElectionDate");
        public Reference settlementMethodElectingPartyReference=new Reference("settlementMethodElectingPartyReference");

        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(choiceEquityExercise, 1);
            // The choice is filled before it is registered. automaticExercise is added with a
            // flag, and prePayment through the overload that takes none.
            choicePayment.Add(automaticExercise, 1);
            choicePayment.Add(prePayment);
            elements.Add(choicePayment, 1);
            elements.Add(equityValuation, 1);
            elements.Add(settlementDate, 0);
            elements.Add(settlementCurrency, 1);
            elements.Add(settlementPriceSource, 0);
            elements.Add(settlementType, 1);
            elements.Add(settlementMethodElectionDate, 0);
            elements.Add(settlementMethodElectingPartyReference, 0);
        }

        public override bool Validate()
        {
            // An element with no data passes at once and reports no rule.
            if (! hasData)return true;
            bool isValid=true;
            bool ruleValid=true;
            string msgAnnotation="";
            string ruleID="";

            ruleID = "eqd-15";
            // eqd-15 applies only when the valuation date is given as an adjustable date and the
            // European style is chosen; for the American or Bermuda style it reports a pass. The
            // single & evaluates both tests.
            if (equityValuation.valuationDate.adjustableDate.hasData & choiceEquityExercise.choice.tagName == "equityEuropeanExercise")
            {
                // The two unadjusted dates must be the same day: a valuation on the expiration
                // date passes, and one a day earlier fails.
                if (equityValuation.valuationDate.adjustableDate.unadjustedDate == choiceEquityExercise.equityEuropeanExercise.expirationDate.adjustableDate.unadjustedDate)
                {
                    ruleValid = true;
                    msgAnnotation = "equityValuation/equityValuationDate/adjustableDate/unadjustedDate(" + equityValuation.valuationDate.adjustableDate.unadjustedDate + ") = equityEuropeanExercise/expirationDate/adjustableDate/unadjustedDate(" + choiceEquityExercise.equityEuropeanExercise.expirationDate.adjustableDate.unadjustedDate + ")";
 
                }
                else {
                    ruleValid = false;
                    msgAnnotation = "equityValuation/equityValuationDate/adjustableDate/unadjustedDate(" + equityValuation.valuationDate.adjustableDate.unadjustedDate + ") is not equal to equityEuropeanExercise/expirationDate/adjustableDate/unadjustedDate(" + choiceEquityExercise.equityEuropeanExercise.expirationDate.adjustableDate.unadjustedDate + ")";
                }
            }
            else {
                ruleValid = true;
                msgAnnotation = "Either equityValuation/equityValuationDate/adjustableDate or equityEuropeanExercise not exist.";
            }

            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";           
                                                            
            // The single & makes base.Validate run even after eqd-15 has failed.
            return isValid & base.Validate();
        }    
    }
}
