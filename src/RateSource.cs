/*
 * Rate sources, where TPIL is 1 and None is the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum RateSource
    {
        None = 0,
        TPIL = 1,
    }
}
