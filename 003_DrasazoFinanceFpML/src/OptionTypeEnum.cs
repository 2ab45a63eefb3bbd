namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Type of an option: put, call, payer or receiver.
    /// </summary>
    public enum OptionTypeEnum
    {
        Put,
        Call,
        Payer,
        Receiver
    }
}
