namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// The <code>weightedPartialDerivatives</code> consolidate several subsidiary partial derivatives as an overall derivative calculation.
    /// </summary>
    public class WeightedPartialDerivative : FpMLElement
    {
        /// <summary>
        /// The partialDerivativeReference element specifies a link to the pricing parameter derivative to which this weight applies.
        /// </summary>
        public Reference partialDerivativeReference = new Reference("partialDerivativeReference");

        /// <summary>
        /// The weight with which this element contributes to the overall parent element
        /// </summary>
        public FpMLDecimal weight = new FpMLDecimal("weight");

        /// <summary>
        /// The parameterless constructor leaves the element name to the base class. The named one
        /// supports registration under a parent's element name.
        /// </summary>
        public WeightedPartialDerivative() { }

        public WeightedPartialDerivative(string name) : base(name) { }

        public override void InitElements()
        {
            base.InitElements();

            // Both the reference and the weight are registered with occurrence 1, so a weight is
            // always paired with the partial derivative it scales.
            elements.Add(partialDerivativeReference, 1);
            elements.Add(weight, 1);
        }
    }
}
