/*
 * Seven rate kinds numbered 1 to 7; a zero value names no member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum RateType
    {
        BenchmarkRate = 1,
        InvoiceRate = 2,
        BudgetRate = 3,
        BLRate = 4,
        SpotRate = 5,
        ForwardRate = 6,

        TreasuryPerformace = 7
    }
}
