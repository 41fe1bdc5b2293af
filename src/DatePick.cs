/*
 * Selects the start date (1) or end date (2); zero matches neither member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum DatePick
    {
        StartDate = 1,
        EndDate = 2
    }
}
