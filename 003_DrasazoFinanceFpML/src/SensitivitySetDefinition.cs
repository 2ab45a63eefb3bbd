namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// The <code>sensitivitySetDefinition</code> defines several sensitivities that are part of a collective set of similarly defined sensitivities
    /// that share any number of common attributes.
    /// </summary>
    public class SensitivitySetDefinition : FpMLElement
    {
        /// <summary>
        /// The <code>name</code> provides a brief name for the sensitivity that is suitable for display purposes.
        /// </summary>
        public FpMLString name = new FpMLString("name");

        /// <summary>
        /// The <code>sensitivityCharacteristics</code> specifies the general quote characteristics that are shared by all sensitivities within a given set,
        /// specifically the quote unit of the underlying perturbation, /// and the profile or tenor to which the quote applies. 
        /// </summary>
        public QuotationCharacteristics sensitivityCharacteristics = new QuotationCharacteristics("sensitivityCharacteristics");

        /// <summary>
        /// The <code>valuationScenarioReference element</code> provides a link to the market scenario that is to be perturbed in order to compute the sensitivity of the pricing
        /// inut to a given set of perturbations.
        /// </summary>
        public Reference valuationScenarioReference = new Reference("valuationScenarioReference");

        /// <summary>
        /// The <code>pricingInputType</code>  specifies the type of pricing input to which the sensitivity applies.
        /// It is expected that all sensitivities in a set are of a common type.
        /// </summary>
        public PricingInputType pricingInputType = new PricingInputType();

        /// <summary>
        /// The <code>pricingInputReference element</code> provides a link to the pricing input that is the object of the sensitivity computation.
        /// </summary>
        public Reference pricingInputReference = new Reference("pricingInputReference");

        /// <summary>
        /// The <code>scale</code> provides an optional format for characterizing the scale of the sensitivities being reported. Most tenor based sensitivities are quoted in terms of DV01,
        /// values whose scale is units per 1 bp change. It can be useful to report scaling factors as either DV01 (scale = 1bp) or DV100 (scale = 100bp).
        /// This is then the multiplier that is used to normalize shifts that are represented as a percentage of the pricing parameter value and an absolute shift for bp/DV01 based shifts. 
        /// </summary>
        public FpMLDecimal scale = new FpMLDecimal("scale");

        /// <summary>
        /// The <code>sensitivitySetDefinition</code> contains a series of individual sensitivity definitions, each of which specifies an individual market input that has been perturbed and 
        /// the actual computed sensitivity to that perturbation.
        /// </summary>
        public SensitivityDefinitions sensitivityDefinitions = new SensitivityDefinitions();

        /// <summary>
        /// The <code>calculationProcedure element</code> references a procedure that can be used to defined how the sensitivities are to be calculated.
        /// This may be a script or a specification.
        /// </summary>
        public DerivativeCalculationProcedure calculationProcedure = new DerivativeCalculationProcedure("calculationProcedure");

        /// <summary>
        /// No constructor is declared, so the element name comes from the base class's
        /// parameterless constructor.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();

            // Elements are registered in this order: name, characteristics, scenario reference,
            // input type, input reference, scale, definitions and procedure.
            attributes.Add("id");
            elements.Add(name, 0);
            elements.Add(sensitivityCharacteristics, 0);
            elements.Add(valuationScenarioReference, 0);
            // Unlike the other fields, pricingInputType and sensitivityDefinitions are constructed
            // without a name argument, so their element names come from their own classes.
            elements.Add(pricingInputType, 0);
            elements.Add(pricingInputReference, 0);
            // Scale is optional like every other element here. As the field comment describes, a
            // scale of 1 marks DV01 quotes and 100 marks DV100 quotes.
            elements.Add(scale, 0);
            // The definitions collection holds the individual sensitivities. Each one can
            // reference the scenario on its own, in addition to the set-level scenario reference
            // above.
            elements.Add(sensitivityDefinitions, 0);
            elements.Add(calculationProcedure, 0);
        }
    }
}
