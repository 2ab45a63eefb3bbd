namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Side of a quote: bid, ask or mid.
    /// </summary>
    public enum QuotationSideEnum
    {
        Bid,
        Ask,
        Mid
    }
}
