namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Time of day an equity valuation or exercise refers to.
    /// </summary>
    public enum TimeTypeEnum
    {
        Close,
        Open,
        OSP,
        SpecificTime,
        XETRA,
        DerivativesClose,
        AsSpecifiedInMasterConfirmation
    }
}
