/*
 * Six contract terms numbered 1 to 6, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ContractTerm
    {
        None = 0,
        Buy = 1,
        Sell = 2,
        BuyCall = 3,
        SellCall = 4,
        BuyPut = 5,
        SellPut = 6
    }
}
