/*
 * Client roles numbered 1 and 2, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ClientType
    {
        None = 0,
        Buyer = 1,
        Seller = 2
    }
}
