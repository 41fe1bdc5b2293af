/*
 * Names four address kinds, numbered 1 to 4, with no zero member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum AddressType
    {
        CorporateOffice = 1,
        RegisteredOffice = 2,
        BranchOffice = 3,
        Other = 4
    }
}
