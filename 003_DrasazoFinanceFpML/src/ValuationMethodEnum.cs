namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Credit event cash settlement valuation methods.
    /// </summary>
    public enum ValuationMethodEnum
    {
        Market,
        Highest,
        AverageMarket,
        AverageHighest,
        BlendedMarket,
        BlendedHighest,
        AverageBlendedMarket,
        AverageBlendedHighest
    }
}
