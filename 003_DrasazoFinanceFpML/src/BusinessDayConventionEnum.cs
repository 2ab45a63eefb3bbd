/*
 * Business day conventions, with NONE and NotApplicable as separate members.
 */
namespace Drasazo.Finance.FpML
{
    public enum BusinessDayConventionEnum
    {
        FOLLOWING,
        FRN,
        MODFOLLOWING,
        PRECEDING,
        MODPRECEDING,
        NONE,
        NotApplicable
    }
}
