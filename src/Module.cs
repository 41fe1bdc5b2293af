/*
 * Six application modules numbered 1 to 6; a zero value names no member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum Module
    {
        Transaction = 1,
        Calculators = 2,
        LiveRateTicker = 3,
        Strategies = 4,
        MISReporting = 5,
        Dashboard = 6,
    }
}
