/*
 * Describes variance terms through two choices registered with 1. The level is either an
 * initialLevel decimal or a closingLevel flag, and the strike is either a volatility or a variance
 * strike price. varianceAmount is registered with 1, while expectedN, the two cap fields and
 * exchangeTradedContractNearest use 0. The choice wrappers are protected, so callers work with the
 * public option fields directly.
 */
namespace Drasazo.Finance.FpML
{
	// Variance

    public class Variance : FpMLElement
	{
        public override void InitElements()
        {
            base.InitElements();
            choiceLevel.Add(initialLevel);
            choiceLevel.Add(closingLevel);
            elements.Add(choiceLevel, 1);
            elements.Add(varianceAmount, 1);
            // Both strike options are decimals, so which field holds data, not its value type,
            // tells the two forms apart.
            choiceStrikePrice.Add(volatilityStrikePrice);
            choiceStrikePrice.Add(varianceStrikePrice);
            elements.Add(choiceStrikePrice, 1);
            elements.Add(expectedN, 0);
            elements.Add(varianceCap, 0);
            elements.Add(unadjustedVarianceCap, 0);
            elements.Add(exchangeTradedContractNearest, 0);
        }

        protected FpMLChoice choiceLevel = new FpMLChoice("choiceLevel");//#
        public FpMLDecimal initialLevel = new FpMLDecimal("initialLevel");//:
        public FpMLBool closingLevel = new FpMLBool("closingLevel");//:
        public Money varianceAmount = new Money("varianceAmount");//:
        protected FpMLChoice choiceStrikePrice = new FpMLChoice("choiceStrikePrice");//#
        public FpMLDecimal volatilityStrikePrice = new FpMLDecimal("volatilityStrikePrice");//:
        public FpMLDecimal varianceStrikePrice = new FpMLDecimal("varianceStrikePrice");//:
        public FpMLInt expectedN = new FpMLInt("expectedN");//:
        public FpMLBool varianceCap = new FpMLBool("varianceCap");//:
        public FpMLDecimal unadjustedVarianceCap = new FpMLDecimal("unadjustedVarianceCap");//:
        public ExchangeTradedContract exchangeTradedContractNearest = new ExchangeTradedContract("exchangeTradedContractNearest");//:
	}
}
