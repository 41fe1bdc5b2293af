/*
 * Five status values numbered 1 to 5, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum Status
    {
        None = 0,
        Outstanding = 1,
        Realised = 2,
        Cancelled = 3,
        Factoring = 4,
        Paid = 5,
    }
}
