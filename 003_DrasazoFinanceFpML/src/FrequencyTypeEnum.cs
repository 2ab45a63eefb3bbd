namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Whether a frequency counts calendar or business days.
    /// </summary>
    public enum FrequencyTypeEnum
    {
        Day,
        Business
    }
}
