namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Whether a European FX trigger is above or below the trigger rate.
    /// </summary>
    public enum TriggerConditionEnum
    {
        Above,
        Below
    }
}
