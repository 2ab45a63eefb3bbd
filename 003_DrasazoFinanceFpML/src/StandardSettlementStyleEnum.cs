namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Standard settlement, netting, or both.
    /// </summary>
    public enum StandardSettlementStyleEnum
    {
        Standard,
        Net,
        StandardAndNet
    }
}
