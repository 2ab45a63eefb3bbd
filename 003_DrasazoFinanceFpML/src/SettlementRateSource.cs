/*
 * Names where a settlement rate comes from as one choice between an information source and cash
 * settlement reference banks. Both are created up front and registered through a single choice
 * element with flag 1.
 */
namespace Drasazo.Finance.FpML
{
    public class SettlementRateSource : FpMLElement
    {
        protected FpMLChoice choiceSourceType = new FpMLChoice("choiceSourceType");
        public InformationSource informationSource = new InformationSource();
        public CashSettlementReferenceBanks cashSettlementReferenceBanks = new CashSettlementReferenceBanks();

        public SettlementRateSource() { }

        public override void InitElements()
        {
            base.InitElements();

            choiceSourceType.Add(informationSource);
            choiceSourceType.Add(cashSettlementReferenceBanks);
            elements.Add(choiceSourceType, 1);
        }
    }
}
