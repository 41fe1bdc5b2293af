/*
 * Trade kinds Hedge (1) and NonExposure (2), with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum TradeType
    {
        None = 0,
        Hedge = 1,
        NonExposure = 2,
    }
}
