/*
 * Two cancellation kinds numbered 1 and 2; a default zero matches neither member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum CancellationType
    {
        Utilisation = 1,
        Option = 2
    }
}
