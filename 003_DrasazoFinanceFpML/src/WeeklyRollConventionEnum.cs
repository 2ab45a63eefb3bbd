namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Day of the week for weekly rolls, or TBILL.
    /// </summary>
    public enum WeeklyRollConventionEnum
    {
        MON,
        TUE,
        WED,
        THU,
        FRI,
        SAT,
        SUN,
        TBILL
    }
}
