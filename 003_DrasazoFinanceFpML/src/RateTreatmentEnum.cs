namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Conversion applied to a floating rate.
    /// </summary>
    public enum RateTreatmentEnum
    {
        BondEquivalentYield,
        MoneyMarketYield
    }
}
