/*
 * Models an equity option: the long-form equity derivative plus strike, spot price, option count,
 * entitlement, premium and make-whole provisions. Validate cross-checks the multiple-exercise
 * limits against the option count: eqd-17 for the American style and eqd-18 for the Bermuda style.
 * When IsSameCurrency() returns true, it also checks the premium amount against the notional
 * (eqd-19) and against the per-option price (eqd-20). Each rule reports through ValidateResult. A
 * rule whose inputs are missing reports a pass, and the base class checks run last.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives


    #endregion

    /// <summary>
    /// EquityOption
    /// </summary>
    public class EquityOption:EquityDerivativeLongFormBase
    {
        #region public properties

        public EquityStrike strike = new EquityStrike("strike");
        public FpMLDecimal spotPrice = new FpMLDecimal("spotPrice");
        /// <summary>
        /// Read by eqd-17, eqd-18 and eqd-20; each of these reports a pass without comparing when
        /// this field has no data.
        /// </summary>
        public FpMLDecimal numberOfOptions = new FpMLDecimal("numberOfOptions");
        /// <summary>
        /// Multiplier used only by eqd-20.
        /// </summary>
        public FpMLDecimal optionEntitlement=new FpMLDecimal("optionEntitlement");
        public EquityPremium equityPremium=new EquityPremium();
        public MakeWholeProvisions makeWholeProvisions = new MakeWholeProvisions();
        #endregion

        #region construction method

        /// <summary>
        /// initElements
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(strike, 0);
            elements.Add(spotPrice, 0);
            elements.Add(numberOfOptions, 0);
            elements.Add(optionEntitlement, 1);
            elements.Add(equityPremium, 1);
            elements.Add(makeWholeProvisions, 0);
        }


        #endregion

        /// <summary>
        /// Runs rules eqd-17 to eqd-20 against the exercise, notional and premium, and then adds
        /// the base class's checks.
        /// </summary>
        public override bool Validate()
        {
            // An option with no data passes at once and reports no rule.
            if (!hasData) return true;
            bool isValid = true;
            bool ruleValid = true;
            string msgAnnotation="";
            string ruleID="";

            ruleID = "eqd-17";
            // eqd-17 needs the American style, multiple-exercise data and an option count. The
            // single & evaluates all three tests even once one of them is false.
            if (equityExercise.choiceEquityExercise.choice.tagName == "equityAmericanExercise" 
                & equityExercise.choiceEquityExercise.equityAmericanExercise.equityMultipleExercise.hasData 
                & numberOfOptions.hasData)
            {
                // The maximum exercisable quantity may not exceed the options traded. A maximum of
                // 10 times an integral multiple of 100 is 1,000, which passes for numberOfOptions
                // 1,000 and fails for 999.
                if (equityExercise.choiceEquityExercise.equityAmericanExercise.equityMultipleExercise.maximumNumberOfOptions*equityExercise.choiceEquityExercise.equityAmericanExercise.equityMultipleExercise.integralMultipleExercise <= numberOfOptions)
                {
                    ruleValid = true;
                    msgAnnotation = "maximumNumberOfOptions * integralMultipleExercise <= numberOfOptions";
                }
                else
                {
                    ruleValid = false;
                    msgAnnotation = "maximumNumberOfOptions * integralMultipleExercise > numberOfOptions";
                }
            }
            else {
                ruleValid = true;
                msgAnnotation= "either equityExercise/equityAmericanExercise/equityMultipleExercise or numberOfOptions has no data.";
            }
            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";



            ruleID = "eqd-18";
            // eqd-18 repeats eqd-17 for the Bermuda style, reading the Bermuda exercise's
            // multiple-exercise block instead.
            if (equityExercise.choiceEquityExercise.choice.tagName == "equityBermudaExercise" 
                & equityExercise.choiceEquityExercise.equityBermudaExercise.equityMultipleExercise.hasData 
                & numberOfOptions.hasData)
            {
                if (equityExercise.choiceEquityExercise.equityBermudaExercise.equityMultipleExercise.maximumNumberOfOptions * equityExercise.choiceEquityExercise.equityBermudaExercise.equityMultipleExercise.integralMultipleExercise <= numberOfOptions)
                {
                    ruleValid = true;
                    msgAnnotation = "maximumNumberOfOptions * integralMultipleExercise <= numberOfOptions";
                }
                else
                {
                    ruleValid = false;
                    msgAnnotation = "maximumNumberOfOptions * integralMultipleExercise > numberOfOptions";
                }
            }
            else
            {
                ruleValid = true;
                msgAnnotation = "either equityExercise/equityBermudanExercise/equityMultipleExercise or numberOfOptions has no data.";
            }
            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";



            ruleID = "eqd-19";
            // IsSameCurrency() gates both premium rules; when it returns false, neither eqd-19 nor
            // eqd-20 is reported at all, not even as a pass.
            if (IsSameCurrency())
            {
                // All three values are needed; with any one of them missing, the rule reports a
                // pass.
                if (notional.hasData & equityPremium.percentageOfNotional.hasData & equityPremium.paymentAmount.hasData)
                {
                    // The product is compared with ==. A notional of 1,000,000 times a
                    // percentageOfNotional of 0.05 is 50,000, so a paymentAmount of 50,000 passes
                    // and 50,000.01 fails.
                    if (equityPremium.paymentAmount.amount == notional * equityPremium.percentageOfNotional)
                    {
                        ruleValid = true;
                        msgAnnotation = "equityPremium/paymentAmount/amount = notional * equityPremium/percentageOfNotional";                   
                    }
                    else
                    {
                        ruleValid = false;
                        msgAnnotation = "equityPremium/paymentAmount/amount <> notional * equityPremium/percentageOfNotional";
                    }
                }
                else {
                    ruleValid = true;
                    msgAnnotation = "Either notional, equityPremium/percentageOfNotional or equityPremium/paymentAmount has no data.";
                }
                ValidateResult(ruleID, ruleValid, msgAnnotation);
                isValid &= ruleValid;
                msgAnnotation = "";


                ruleID = "eqd-20";
                // Needs all four values. A price of 2.5 times 1,000 options times an entitlement
                // of 1 gives 2,500, which paymentAmount must match.
                if (numberOfOptions.hasData & optionEntitlement.hasData & equityPremium.paymentAmount.hasData & equityPremium.pricePerOption.hasData)
                {
                    if (equityPremium.pricePerOption*numberOfOptions*optionEntitlement == equityPremium.paymentAmount.amount)
                    {
                        ruleValid = true;
                        msgAnnotation = "equityPremium/pricePerOption * numberOfOptions * optionEntitlement = equityPremium/paymentAmount/amount";
 
                    }
                    else
                    {
                        ruleValid = false;
                        msgAnnotation = "equityPremium/pricePerOption * numberOfOptions * optionEntitlement <> equityPremium/paymentAmount/amount";
                    }
                }
                else {
                    ruleValid = true;
                    msgAnnotation = "Either numberOfOptions, optionEntitlement, equityPremium/paymentAmount or equityPremium/pricePerOption has no data";
                }
                ValidateResult(ruleID, ruleValid, msgAnnotation);
                isValid &= ruleValid;
                msgAnnotation = "";
            }

            // The single & makes base.Validate run even after one of these rules has failed.
            return isValid & base.Validate();
        }

    }
}
