/*
 * Lists the three averaging placements: In, Out, or Both.
 */
namespace Drasazo.Finance.FpML
{
    public enum AveragingInOutEnum
    {
        In,
        Out,
        Both
    }
}
