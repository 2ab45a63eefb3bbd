/*
 * Holds the limits for exercising an equity option in parts: an integral multiple and a minimum
 * and maximum number of options. Validate checks rule eqd-16 on the minimum and maximum and then
 * runs the base checks. EquityOption's eqd-17 and eqd-18 also read the maximum and the integral
 * multiple.
 */
namespace Drasazo.Finance.FpML
{
    #region using directives
    #endregion

    /// <summary>
    /// EquityMultipleExercise
    /// </summary>
    public class EquityMultipleExercise : FpMLElement
    {
        public FpMLDecimal integralMultipleExercise = new FpMLDecimal("integralMultipleExercise");
        public FpMLDecimal minimumNumberOfOptions = new FpMLDecimal("minimumNumberOfOptions");
        public FpMLDecimal maximumNumberOfOptions = new FpMLDecimal("maximumNumberOfOptions");

        /// <summary>
        /// Parameterless form, used by EquityAmericanExercise; EquityBermudaExercise uses the named
        /// form.
        /// </summary>
        public EquityMultipleExercise()
            : base()
        {
        }

        public EquityMultipleExercise(string name)
            : base(name)
        {
        }

        public override void InitElements()
        {
            base.InitElements();
            elements.Add(integralMultipleExercise, 0);
            elements.Add(minimumNumberOfOptions, 1);
            elements.Add(maximumNumberOfOptions, 1);
        }

        public override bool Validate()
        {
            // An element with no data passes at once and reports no rule.
            if (!hasData) return true;
            bool isValid = true;
            bool ruleValid = true;
            string msgAnnotation="";
            string ruleID="";

            ruleID = "eqd-16";
            // The bound is strict: a minimum of 2 with a maximum of 5 passes, while a minimum of 5
            // with a maximum of 5 fails.
            if (minimumNumberOfOptions < maximumNumberOfOptions)
            {
                ruleValid = true;
                msgAnnotation = "minimumNumberOfOptions < maximumNumberOfOptions";
            }
            else {
                ruleValid = false;
                msgAnnotation = "minimumNumberOfOptions >= maximumNumberOfOptions";
            }
            ValidateResult(ruleID, ruleValid, msgAnnotation);
            isValid &= ruleValid;
            msgAnnotation = "";
           
            // The single & makes base.Validate run even after eqd-16 has failed.
            return isValid & base.Validate();
        }
    }
}
