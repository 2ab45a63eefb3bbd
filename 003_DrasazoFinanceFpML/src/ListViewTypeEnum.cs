namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// How a list is shown: one item under another, or as a table.
    /// </summary>
    public enum ListViewTypeEnum
    {
        vertical,
        Table
    }
}
