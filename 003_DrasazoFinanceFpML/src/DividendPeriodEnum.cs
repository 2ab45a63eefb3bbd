/*
 * Marks a dividend period as the first or the second.
 */
namespace Drasazo.Finance.FpML
{
    public enum DividendPeriodEnum
    {
        FirstPeriod,
        SecondPeriod
    }
}
