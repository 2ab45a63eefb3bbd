namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Position and length of a stub period.
    /// </summary>
    public enum StubPeriodTypeEnum
    {
        ShortInitial,
        ShortFinal,
        LongInitial,
        LongFinal
    }
}
