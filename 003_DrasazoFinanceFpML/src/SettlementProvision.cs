/*
 * Pairs a settlement currency, registered with flag 1, with a non-deliverable settlement block
 * registered with flag 0. InitElements adds no attributes.
 */
namespace Drasazo.Finance.FpML
{
    public class SettlementProvision : FpMLElement
    {
        public Currency settlementCurrency = new Currency("settlementCurrency");
        public NonDeliverableSettlement nonDeliverableSettlement = new NonDeliverableSettlement();

        public SettlementProvision() : base() { }


        public override void InitElements()
        {
            base.InitElements();

            elements.Add(settlementCurrency, 1);
            elements.Add(nonDeliverableSettlement, 0);

        }
    }
}
