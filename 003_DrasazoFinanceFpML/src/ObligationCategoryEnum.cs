namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Categories of credit obligation.
    /// </summary>
    public enum ObligationCategoryEnum
    {
        Payment,
        BorrowedMoney,
        ReferenceObligationsOnly,
        Bond,
        Loan,
        BondOrLoan
    }
}
