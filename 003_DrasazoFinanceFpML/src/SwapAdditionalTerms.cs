/*
 * Wraps a bond reference, registered with flag 0. The named constructor lets the element be built
 * under a given name, as Swap does with additionalTerms.
 */
namespace Drasazo.Finance.FpML
{
    public class SwapAdditionalTerms : FpMLElement
    {
        public BondReference bondReference = new BondReference();

        public SwapAdditionalTerms() : base() { }
        public SwapAdditionalTerms(string name) : base(name) { }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(bondReference, 0);
        }


    }
}
