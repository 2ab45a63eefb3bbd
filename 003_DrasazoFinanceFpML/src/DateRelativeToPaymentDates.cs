/*
 * Holds a References collection of paymentDatesReference items. Declaring InitElements above the
 * field does no harm, because field initializers run before any method is called.
 */
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class DateRelativeToPaymentDates : FpMLElement
    {
         public override void InitElements()
        {
            base.InitElements();
            elements.Add(paymentDatesReferences,1);
        }
    public References paymentDatesReferences=new References("paymentDatesReference");
    public DateRelativeToPaymentDates()
    {
    }
    }
}
