/*
 * Market segments, where FOREX is 1 and None is the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum SegmentType
    {
        None = 0,
        FOREX = 1,
    }
}
