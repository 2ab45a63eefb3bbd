/*
 * Groups a cashflowsMatchParameters flag, added with 1, with a principal exchange list and payment
 * calculation periods, both added with 0. ToXml only forwards to the base.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class Cashflows : FpMLElement
    {
    public FpMLBool cashflowsMatchParameters=new FpMLBool("cashflowsMatchParameters");
    public PrincipalExchangeList principalExchanges=new PrincipalExchangeList();
    public PaymentCalculationPeriods paymentCalculationPeriods=new PaymentCalculationPeriods();
    
    public Cashflows()
    {
    }
    public override void InitElements()
    {
        base.InitElements();
        elements.Add(cashflowsMatchParameters,1);
        elements.Add(principalExchanges,0);
        elements.Add(paymentCalculationPeriods,0);
    }
    
    public override string ToXml()
    {
    return base.ToXml();
    }
    }
 }
