namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Payer or receiver side of a payment.
    /// </summary>
    public enum PayerReceiverEnum
    {
        Payer,
        Receiver
    }
}
