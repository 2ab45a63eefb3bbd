/*
 * Holds an id attribute and a single referenceBank child, added with 1 after the base InitElements
 * call.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CashSettlementReferenceBanks : FpMLElement
    {
    public ReferenceBank referenceBank=new ReferenceBank();
    public CashSettlementReferenceBanks()
    {
    }
    public override void InitElements()
        {
            base.InitElements();
            attributes.Add("id");
            elements.Add(referenceBank,1);
        }
    }
}
