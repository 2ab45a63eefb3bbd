/*
 * Six date points that a dividend date can be referenced to.
 */
namespace Drasazo.Finance.FpML
{
    public enum DividendDateReferenceEnum
    {
        ExDate,
        DividendPaymentDate,
        RecordDate,
        TerminationDate,
        EquityPaymentDate,
        FollowingPaymentDate
    }
}
