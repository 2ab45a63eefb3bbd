namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// The <code>PricingParameterSensitivityDefinition</code> specifies an individual pricing parameter that is the subject of a sensitivity series within a given pricing input context.
    /// </summary>
    public class PricingParameterDerivative : FpMLElement
    {
        /// <summary>
        /// The <code>description</code> provides a description of the sensitivity.
        /// </summary>
        public FpMLString description = new FpMLString("description");

        /// <summary>
        /// The choice at the top level reflects the alternative that the sensitivity is to a pricing parameter or that it is to all pricing inputs of a given type
        /// </summary>
        public FpMLChoice choiceReference = new FpMLChoice("choiceReference");

        /// <summary>
        /// <code>parameterReference</code> provides a link to the pricing parameter that represents the basis of the sensitivity.
        /// </summary>
        public Reference parameterReference = new Reference("parameterReference");

        /// <summary>
        /// <code>inputDateReferences</code> specifies the set of pricing inputs that are sensitized by the perturbation.
        /// </summary>
        public References inputDateReferences = new References("inputDateReference");

        /// <summary>
        /// The <code>calculationProcedure element</code> references the procedure to be used to calculate the sensitivity to the associated parameter.
        /// </summary>
        public DerivativeCalculationProcedure calculationProcedure = new DerivativeCalculationProcedure("calculationProcedure");

        public PricingParameterDerivative() { }

        public PricingParameterDerivative(string name) : base(name) { }

        /// <summary>
        /// Registration order follows the element order: description, then the reference choice,
        /// then the calculation procedure.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();

            attributes.Add("id");
            elements.Add(description, 0);
            // Both alternatives must be added to the choice before the choice is registered, so it
            // carries its full set of options when read or written.
            choiceReference.Add(parameterReference);
            choiceReference.Add(inputDateReferences);
            // The choice is registered with occurrence 1, so either a single parameter reference
            // or the input date reference list is expected. Description and calculation procedure
            // use 0.
            elements.Add(choiceReference, 1);
            elements.Add(calculationProcedure, 0);
        }
    }
}
