/*
 * Two discounting types: Standard or FRA.
 */
namespace Drasazo.Finance.FpML
{
    public enum DiscountingTypeEnum
    {
        Standard,
        FRA
    }
}
