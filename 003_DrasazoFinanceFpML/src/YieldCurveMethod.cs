/*
 * Combines a settlement rate source registered with flag 0 and a quotation rate type enum
 * registered with flag 1, in that order. A named constructor is also offered.
 */
namespace Drasazo.Finance.FpML
{
    public class YieldCurveMethod : FpMLElement
    {
        public SettlementRateSource settlementRateSource = new SettlementRateSource();
        public FpMLEnum quotationRateType = new FpMLEnum("quotationRateType",typeof(QuotationRateTypeEnum));

        public YieldCurveMethod() : base() { }
        public YieldCurveMethod(string name) : base(name) { }

        public override void InitElements()
        {
            base.InitElements();

            elements.Add(settlementRateSource, 0);
            elements.Add(quotationRateType, 1);
        }
    }
}
