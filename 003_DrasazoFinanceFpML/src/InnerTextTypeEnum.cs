namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Kind of value an element's inner text holds.
    /// </summary>
    public enum InnerTextTypeEnum
    {
        textNode,
        date,
        datetime,
        nuermic
    }
}
