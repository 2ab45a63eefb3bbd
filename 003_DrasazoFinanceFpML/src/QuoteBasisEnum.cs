namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// How an FX rate is quoted between the two currencies.
    /// </summary>
    public enum QuoteBasisEnum
    {
        Currency1PerCurrency2,
        Currency2PerCurrency1
    }
}
