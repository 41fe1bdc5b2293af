/*
 * Currency roles numbered 1 and 2, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum CurrencyType
    {
        None = 0,
        Billing = 1,
        Hedge = 2,
    }
}
