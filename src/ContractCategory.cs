/*
 * Contract categories numbered 1 to 4, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ContractCategory
    {
        None = 0,
        AE = 1,
        CE = 2,
        PP = 3,
        Others = 4
    }
}
