namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Amount a notional step is a percentage of.
    /// </summary>
    public enum StepRelativeToEnum
    {
        Initial,
        Previous
    }
}
