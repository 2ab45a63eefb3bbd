namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Side of the quotation used in a cash settlement.
    /// </summary>
    public enum QuotationRateTypeEnum
    {
        Bid,
        Ask,
        Mid,
        ExercisingPartyPays
    }
}
