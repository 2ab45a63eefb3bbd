namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Whether a price is in absolute terms or a percentage of notional.
    /// </summary>
    public enum PriceExpressionEnum
    {
        AbsoluteTerms,
        PercentageOfNotional
    }
}
