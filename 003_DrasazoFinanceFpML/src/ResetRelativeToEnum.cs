namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Calculation period date that resets are made relative to.
    /// </summary>
    public enum ResetRelativeToEnum
    {
        CalculationPeriodStartDate,
        CalculationPeriodEndDate
    }
}
