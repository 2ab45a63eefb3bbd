/*
 * Four dividend amount bases, one of them deferring to the master confirmation.
 */
namespace Drasazo.Finance.FpML
{
    public enum DividendAmountTypeEnum
    {
        RecordAmount,
        ExAmount,
        PaidAmount,
        AsSpecifiedInMasterConfirmation
    }
}
