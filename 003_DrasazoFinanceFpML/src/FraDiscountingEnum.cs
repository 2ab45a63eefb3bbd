namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// FRA discounting method, or none.
    /// </summary>
    public enum FraDiscountingEnum
    {
        ISDA,
        AFMA,
        NONE
    }
}
