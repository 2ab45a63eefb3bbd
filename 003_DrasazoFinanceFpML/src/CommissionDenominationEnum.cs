/*
 * The four units in which a commission can be denominated.
 */
namespace Drasazo.Finance.FpML
{
    public enum CommissionDenominationEnum
    {
        BPS,
        Percentage,
        CentsPerShare,
        FixedAmount
    }
}
