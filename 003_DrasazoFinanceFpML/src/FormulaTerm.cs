namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// The <code>formulaTerm</code> specifies a single term in a linear formula expression
    /// that consists of one or more terms.
    /// </summary>
    public class FormulaTerm : FpMLElement
    {
        /// <summary>
        /// The <code>formulaTermCoefficient</code> specifies a coefficient (scalar) applied to the associated term that must
        /// be a pure number, i.e. not specified with any units.
        /// </summary>
        public FpMLDecimal coefficient = new FpMLDecimal("coefficient");

        /// <summary>
        /// The partialDerivativeReferences element specifies a list of references to the partial derivatives used in the formula item. 
        /// </summary>
        public References partialDerivativeReferences = new References("partialDerivativeReference");

        /// <summary>
        /// The parameterless constructor leaves the element name to the base class. The named one
        /// lets a parent register this term under its own element name.
        /// </summary>
        public FormulaTerm() { }

        public FormulaTerm(string name) : base(name) { }

        /// <summary>
        /// The coefficient is registered with occurrence 1. The reference list is added without a
        /// count, so the base class decides how often it may occur.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();

            elements.Add(coefficient, 1);
            elements.Add(partialDerivativeReferences);
        }
    }
}
