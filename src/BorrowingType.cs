/*
 * Lists borrowing kinds as values 0 to 3, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum BorrowingType
    {
        None = 0,
        RunningAC = 1,
        Billwise = 2,
        Borrowing = 3
    }
}
