namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// When and how an equity option premium is paid.
    /// </summary>
    public enum PremiumTypeEnum
    {
        PrePaid,
        PostPaid,
        Variable,
        Fixed
    }
}
