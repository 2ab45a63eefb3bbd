namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// The <code>pricingParameterShift</code> specifies a price quote whose value has been moved from some reference value
    /// as part of perturbation of a market scenario.
    /// </summary>
    public class PricingParameterShift : FpMLElement
    {
        /// <summary>
        /// The patameterReference element provides a link to the pricing parameter that represents the basis of the sensitivity.
        /// </summary>
        public Reference parameterReference = new Reference("parameterReference");

        /// <summary>
        /// The shift element specifies the shift that is to be applied to the value of the pricing parameter.
        /// </summary>
        public FpMLDecimal shift = new FpMLDecimal("shift");

        /// <summary>
        /// The shiftUnits provide the basis of quotation of the shift amount. In general terms this will be
        /// "bp" for basis points, "%" for percentages, or "abs" for absolute units.
        /// </summary>
        public PriceQuoteUnits shiftUnits = new PriceQuoteUnits("shiftUnits");

        /// <summary>
        /// Only a named constructor exists, so every instance is created with an explicit element
        /// name by its parent.
        /// </summary>
        public PricingParameterShift(string name) : base(name) { }

        public override void InitElements()
        {
            base.InitElements();

            // The id attribute lets formula terms and weighted derivatives point at this shift
            // through references.
            attributes.Add("id");
            // The parameter reference and the shift amount are registered with occurrence 1. The
            // units use 0, so a shift may appear without units.
            elements.Add(parameterReference, 1);
            elements.Add(shift, 1);
            elements.Add(shiftUnits, 0);
        }
    }
}
