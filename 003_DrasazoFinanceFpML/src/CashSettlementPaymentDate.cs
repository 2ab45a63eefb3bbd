/*
 * Cash settlement payment date, given by a choice of adjustable dates, a relative date or a
 * business date range, with an id attribute. Only the choice is added to elements, with 1.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CashSettlementPaymentDate : FpMLElement
    {
    public FpMLChoice choiceDateType=new FpMLChoice("choiceDateType");
    public AdjustableDates adjustableDates = new AdjustableDates();
    public RelativeDateOffset relativeDate = new RelativeDateOffset("relativeDate");
    public BusinessDateRange businessDateRange = new BusinessDateRange();
    public CashSettlementPaymentDate()
    {
    }
    
    /// <summary>
    /// CashSettlement uses this named constructor to create it under the name
    /// cashSettlementPaymentDate.
    /// </summary>
    public CashSettlementPaymentDate(string name )
            : base(name)
    {
    }
    
    public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
            choiceDateType.Add(adjustableDates);
            choiceDateType.Add(relativeDate);
            choiceDateType.Add(businessDateRange);
            elements.Add(choiceDateType, 1);
        }
    }
}
