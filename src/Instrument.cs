/*
 * Instrument code strings for spot and forward, held as compile-time constants.
 */
namespace LanneDor.MELTANIA.Common
{
    public static class Instrument
    {
        public const string Spot = "SPOT";
        public const string Forward = "FWD";
    }
}
