/*
 * Registers an id attribute and then three children in this order: openUnits, the
 * basketConstituents list and basketDivisor. Only the list is flagged 1.
 */
namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Summary description for Basket.
    /// </summary>
    public class Basket : FpMLElement
    {
        public Basket() { }

        /// <summary>
        /// base.InitElements is called before any of these registrations are made.
        /// </summary>
        public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
            elements.Add(openUnits, 0);
            elements.Add(basketConstituents, 1);
            elements.Add(basketDivisor, 0);
        }
        public FpMLDecimal openUnits = new FpMLDecimal("openUnits");
        public BasketConstituents basketConstituents = new BasketConstituents();
        public FpMLDecimal basketDivisor = new FpMLDecimal("basketDivisor");
    }
}
