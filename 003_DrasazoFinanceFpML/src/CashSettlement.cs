/*
 * Cash settlement terms: an id attribute, a valuation time, a valuation date and a payment date,
 * followed by a choice among five settlement-method elements. The two CashPriceMethod alternatives
 * and the three YieldCurveMethod alternatives are each built under their own element name, so one
 * type can fill several slots.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CashSettlement : FpMLElement
    {
    public BusinessCenterTime cashSettlementValuationTime = new BusinessCenterTime("cashSettlementValuationTime");
    public RelativeDateOffset cashSettlementValuationDate = new RelativeDateOffset("cashSettlementValuationDate");
    public CashSettlementPaymentDate cashSettlementPaymentDate = new CashSettlementPaymentDate("cashSettlementPaymentDate");
    /// <summary>
    /// The five method fields are added to this choice in InitElements; only the choice itself goes
    /// into elements, with 1.
    /// </summary>
    protected FpMLChoice choiceCashSettlementMethod = new FpMLChoice("cashSettlementMethod");
    public CashPriceMethod cashPriceMethod = new CashPriceMethod("cashPriceMethod");
    public CashPriceMethod cashPriceAlternateMethod = new CashPriceMethod("cashPriceAlternateMethod");
    public YieldCurveMethod parYieldCurveAdjustedMethod = new YieldCurveMethod("parYieldCurveAdjustedMethod");
    public YieldCurveMethod zeroCouponYieldAdjustedMethod = new YieldCurveMethod("zeroCouponYieldAdjustedMethod");
    public YieldCurveMethod parYieldCurveUnadjustedMethod = new YieldCurveMethod("parYieldCurveUnadjustedMethod");
    public CashSettlement()
    {
    }
    public override void InitElements()
    {
        base.InitElements();
        attributes.Add("id");
        // These three children are added with no numeric argument, unlike the method choice.
        elements.Add(cashSettlementValuationTime);
        elements.Add(cashSettlementValuationDate);
        elements.Add(cashSettlementPaymentDate);
        choiceCashSettlementMethod.Add(cashPriceMethod);
        choiceCashSettlementMethod.Add(cashPriceAlternateMethod);
        choiceCashSettlementMethod.Add(parYieldCurveAdjustedMethod);
        choiceCashSettlementMethod.Add(zeroCouponYieldAdjustedMethod);
        choiceCashSettlementMethod.Add(parYieldCurveUnadjustedMethod);
        elements.Add(choiceCashSettlementMethod, 1);
    }

    /// <summary>
    /// Adds no rules of its own and only forwards to the base.
    /// </summary>
    public override bool Validate()
    {
        return base.Validate();
    }
    }
}
