/*
 * Three strike choices numbered 1 to 3; a zero value names no member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum StrikeType
    {
        ATMS = 1,
        ATMF = 2,
        Strike = 3
    }
}
