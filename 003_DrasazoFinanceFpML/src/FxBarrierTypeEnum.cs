namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Kinds of FX barrier.
    /// </summary>
    public enum FxBarrierTypeEnum
    {
        Knockin,
        Knockout,
        ReverseKnockin,
        ReverseKnockout
    }
}
