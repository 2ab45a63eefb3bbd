namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Whether an American FX trigger requires a touch or no touch.
    /// </summary>
    public enum TouchConditionEnum
    {
        Touch,
        Notouch
    }
}
