/*
 * Currency pair groupings numbered 1 to 10, with None as zero; spot and forward variants are
 * separate members.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum PairType
    {
        None = 0,
        INRCompositePairsSpot = 1,
        INRPairsSpot = 2,
        INRPairsForward = 3,
        USDPairsSpot = 4,
        USDPairsForward = 5,
        CrossPairsSpot = 6,
        CrossPairsForward = 7,
        USDCompositePairsSpot = 8,
        CrossPairs = 9,
        CompositePairs = 10
    }
}
