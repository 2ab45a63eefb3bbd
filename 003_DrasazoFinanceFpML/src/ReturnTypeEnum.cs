namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Kind of return paid on an equity leg.
    /// </summary>
    public enum ReturnTypeEnum
    {
        Dividend,
        Price,
        Total
    }
}
