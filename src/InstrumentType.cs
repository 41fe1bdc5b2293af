/*
 * Instrument kinds SPOT (1) and FORWARD (2), with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum InstrumentType
    {
        None = 0,
        SPOT = 1,
        FORWARD = 2
    }
}
