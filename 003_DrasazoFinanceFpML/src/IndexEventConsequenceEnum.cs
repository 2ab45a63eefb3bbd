namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Consequence of an index adjustment event.
    /// </summary>
    public enum IndexEventConsequenceEnum
    {
        CalculationAgentAdjustment,
        NegotiatedCloseOut,
        CancellationAndPayment,
        RelatedExchange
    }
}
