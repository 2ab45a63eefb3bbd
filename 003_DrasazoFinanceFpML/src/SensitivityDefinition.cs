/*
 * Maps a sensitivity definition element. InitElements registers an id attribute, optional name and
 * scenario reference, then one choice between a computed-derivative group, a term, a coordinate or
 * a coordinate reference. base.InitElements runs first, so these entries follow whatever the base
 * registers.
 */
namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// The <code>SensitivityDefinition</code> specifies an individual
    /// </summary>
    public class SensitivityDefinition : FpMLElement
    {
        public FpMLString name = new FpMLString("name");
        public Reference valuationScenarioReference = new Reference("valuationScenarioReference");
        public FpMLChoice choiceDefinition = new FpMLChoice("choiceDefinition");
        public FpMLGroup groupComputedDerivative = new FpMLGroup("groupComputedDerivative");
        public PricingParameterDerivatives partialDerivative = new PricingParameterDerivatives("partialDerivative");
        public DerivativeFormula formula = new DerivativeFormula("formula");
        public FpMLChoice choiceSensitivity = new FpMLChoice("choiceSensitivity");
        public TimeDimension term = new TimeDimension("term");
        public PricingDataPointCoordinate coordinate = new PricingDataPointCoordinate("coordinate");
        public Reference coordinateReference = new Reference("coordinateReference");

        public override void InitElements()
        {
            base.InitElements();

            attributes.Add("id");
            elements.Add(name, 0);
            elements.Add(valuationScenarioReference, 0);
            // The group pairs the partial derivative, added with 1, with the formula, added with
            // 0, so both reach the choice as one alternative.
            groupComputedDerivative.Add(partialDerivative, 1);
            groupComputedDerivative.Add(formula, 0);
            // The four alternatives enter the choice in this order, and the choice itself is added
            // without a count argument.
            choiceDefinition.Add(groupComputedDerivative);
            choiceDefinition.Add(term);
            choiceDefinition.Add(coordinate);
            choiceDefinition.Add(coordinateReference);
            elements.Add(choiceDefinition);
        }
    }
}
