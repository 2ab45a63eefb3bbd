namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Consequence of a share-for-share, share-for-other or share-for-combined merger event.
    /// </summary>
    public enum ShareExtraordinaryEventEnum
    {
        AlternativeObligation,
        CancellationAndPayment,
        OptionsExchange,
        CalculationAgent,
        ModifiedCalculationAgent,
        PartialCancellationAndPayment,
        Component
    }
}
