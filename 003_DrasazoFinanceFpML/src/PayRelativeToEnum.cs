namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Calculation period date that payments are made relative to.
    /// </summary>
    public enum PayRelativeToEnum
    {
        CalculationPeriodStartDate,
        CalculationPeriodEndDate
    }
}
