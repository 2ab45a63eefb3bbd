namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// When an FX option payout is paid.
    /// </summary>
    public enum PayoutEnum
    {
        Deferred,
        Immediate
    }
}
