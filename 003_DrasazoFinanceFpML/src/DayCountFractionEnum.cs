/*
 * Day count fraction codes written as identifiers, with underscores where the conventions use
 * slashes, as in One_One.
 */
namespace Drasazo.Finance.FpML
{
    public enum DayCountFractionEnum
    {
        One_One,       // 1/1
        ACT_ACT_ISDA,  // Actual/Actual (ISDA)
        ACT_ACT_ISMA, // Actual/Actual (ISMA)
        ACT_ACT_AFB,
        ACT_365_FIXED,
        ACT_360,
        D30_360,
        E30_360
    }
}
