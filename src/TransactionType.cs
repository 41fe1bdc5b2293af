/*
 * Transaction kinds 1 to 12 are consecutive, while Bank_AC sits at 25 and Other at 50, with None
 * as zero.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum TransactionType
    {
        None = 0,
        Spot = 1,
        Forward = 2,
        Factoring = 3,
        PCFC = 4,
        PSFC = 5,
        PSINR = 6,
        PCINR = 7,
        FCTL = 8,
        BC = 9,
        SC = 10,
        EEFC_AC = 11,
        Advance = 12,
        Bank_AC = 25,
        Other = 50,
    }
}
