/*
 * Two averaging methods, either unweighted or weighted.
 */
namespace Drasazo.Finance.FpML
{
    public enum AveragingMethodEnum
    {
        Unweighted,
        Weighted
    }
}
