namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Consequence of a nationalisation, insolvency or delisting.
    /// </summary>
    public enum NationalisationOrInsolvencyOrDelistingEventEnum
    {
        NegotiatedCloseout,
        CancellationAndPayment
    }
}
