/*
 * Remittance payment kinds numbered 1 to 5, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum RemittancePaymentType
    {
        None = 0,
        Advance = 1,
        Regular = 2,
        Conversion = 3,
        Borrowing = 4,
        BorrowingTransfer = 5,
    }
}
