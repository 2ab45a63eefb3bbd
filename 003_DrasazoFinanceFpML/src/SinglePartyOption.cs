/*
 * Identifies the buyer and seller of an option through two party references, both registered with
 * flag 1 in that order.
 */
namespace Drasazo.Finance.FpML
{
    public class SinglePartyOption : FpMLElement
    {
        public Reference buyerPartyReference = new Reference("buyerPartyReference");
        public Reference sellerPartyReference = new Reference("sellerPartyReference");


        public SinglePartyOption() : base(){ }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(buyerPartyReference, 1);
            elements.Add(sellerPartyReference, 1);

        }


    }
}
