/*
 * Whether dividend entitlement is fixed by the ex date or the record date.
 */
namespace Drasazo.Finance.FpML
{
    public enum DividendEntitlementEnum
    {
        ExDate,
        RecordDate
    }
}
