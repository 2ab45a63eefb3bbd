namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Conditions governing changes to the notional of a return swap.
    /// </summary>
    public enum NotionalAdjustmentEnum
    {
        Execution,
        PortfolioRebalancing,
        Standard
    }
}
