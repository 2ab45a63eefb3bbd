namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Period units: day, week, month, year.
    /// </summary>
    public enum PeriodEnum
    {
        D,
        W,
        M,
        Y
    }
}
