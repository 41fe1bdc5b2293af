/*
 * Cash flow directions numbered 1 to 3, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum CashFlowType
    {
        None = 0,
        Inflow = 1,
        Outflow = 2,
        Netflow = 3
    }
}
