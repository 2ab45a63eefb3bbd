/*
 * Groups a notifying party, registered with 1, with an optional business center and optional
 * publicly available information. CreditDefaultSwap reads the notifying party's buyer and seller
 * references from here for rules cd-13 and cd-14.
 */
namespace Drasazo.Finance.FpML
{
    // CreditEventNotice

    public class CreditEventNotice : FpMLElement
    {
        public override void InitElements()
        {
            base.InitElements();
            elements.Add(notifyingParty, 1);//@
            elements.Add(businessCenter, 0);//@
            elements.Add(publiclyAvailableInformation, 0);//@
        }

        public NotifyingParty notifyingParty = new NotifyingParty();
        public BusinessCenter businessCenter = new BusinessCenter();
        public PubliclyAvailableInformation publiclyAvailableInformation = new PubliclyAvailableInformation();
    }
}
