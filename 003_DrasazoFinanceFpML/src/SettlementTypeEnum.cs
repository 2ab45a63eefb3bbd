namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// How an option is settled.
    /// </summary>
    public enum SettlementTypeEnum
    {
        Cash,
        Physical,
        Election
    }
}
