namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Basis a side rate is quoted on.
    /// </summary>
    public enum SideRateBasisEnum
    {
        Currency1PerBaseCurrency,
        BaseCurrencyPerCurrency1,
        Currency2PerBaseCurrency,
        BaseCurrencyPerCurrency2
    }
}
