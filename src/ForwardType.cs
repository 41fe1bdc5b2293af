/*
 * Forward (1) or Option (2), with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ForwardType
    {
        None = 0,
        Forward = 1,
        Option = 2
    }
}
