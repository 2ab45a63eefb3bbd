namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// How a negative floating rate is treated.
    /// </summary>
    public enum NegativeInterestRateTreatmentEnum
    {
        NegativeInterestRateMethod,
        ZeroInterestRateMethod
    }
}
