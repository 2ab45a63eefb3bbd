namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Who adjusts the terms after a potential adjustment event.
    /// </summary>
    public enum MethodOfAdjustmentEnum
    {
        CalculationAgent,
        OptionsExchange
    }
}
