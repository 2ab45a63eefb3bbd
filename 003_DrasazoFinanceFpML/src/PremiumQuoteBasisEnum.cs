namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Basis an FX option premium is quoted on.
    /// </summary>
    public enum PremiumQuoteBasisEnum
    {
        PercentageOfCallCurrencyAmount,
        PercentageOfPutCurrencyAmount,
        CallCurrencyPerPutCurrency,
        PutCurrencyPerCallCurrency,
        Explicit
    }
}
