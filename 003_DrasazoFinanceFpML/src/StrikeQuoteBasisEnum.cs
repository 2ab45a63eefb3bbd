namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Basis an FX option strike is quoted on.
    /// </summary>
    public enum StrikeQuoteBasisEnum
    {
        PutCurrencyPerCallCurrency,
        CallCurrencyPerPutCurrency
    }
}
