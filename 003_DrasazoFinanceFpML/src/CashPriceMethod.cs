/*
 * Cash price settlement method with reference banks (added with 0), a settlement currency and a
 * quotation rate type, stored in an FpMLEnum bound to QuotationRateTypeEnum.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CashPriceMethod : FpMLElement
    {
    public CashSettlementReferenceBanks cashSettlementReferenceBanks=new CashSettlementReferenceBanks();
    public Currency cashSettlementCurrency=new Currency("cashSettlementCurrency");
    /* enum --> QuotationRateType Begin */
    public FpMLEnum quotationRateType=new FpMLEnum("quotationRateType",typeof(QuotationRateTypeEnum));
    /* enum --> QuotationRateType End */
    public CashPriceMethod()
    {
    }
    
    /// <summary>
    /// CashSettlement uses this named constructor so that the same type serves as both
    /// cashPriceMethod and cashPriceAlternateMethod.
    /// </summary>
    public CashPriceMethod(string name)
        : base(name)
    {
    }
    
    public override void InitElements()
        {
            base.InitElements();
            
            elements.Add(cashSettlementReferenceBanks,0);
            elements.Add(cashSettlementCurrency,1);
            elements.Add(quotationRateType,1);
        }
    }
}
