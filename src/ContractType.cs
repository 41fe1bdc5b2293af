/*
 * Contract types 1 to 4 plus Cash at 20, leaving values 5 to 19 unnamed.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ContractType
    {
        None = 0,
        Exports = 1,
        Imports = 2,
        NetExports = 3,
        NetImports = 4,
        Cash = 20,
    }
}
