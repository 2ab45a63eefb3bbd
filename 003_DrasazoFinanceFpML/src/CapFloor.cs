/*
 * Product made of a capFloorStream interest rate stream, added with 1, and premium and
 * additionalPayment payments, added with 0. All three are added after the base product's elements.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CapFloor : Product
    {
    public InterestRateStream capFloorStream=new InterestRateStream("capFloorStream");
    public Payment premium=new Payment("premium");
    public Payment additionalPayment=new Payment("additionalPayment");

    public CapFloor()
    {
    }
    public override void InitElements()
    {
        base.InitElements();
        elements.Add(capFloorStream,1);
        elements.Add(premium,0);
        elements.Add(additionalPayment,0);
    }
    }
 }
