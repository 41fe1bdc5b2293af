/*
 * Three user roles numbered 1 to 3; a zero value names no member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum UserRole
    {
        User = 1,
        CompanyAdmin = 2,
        SuperAdmin = 3
    }
}
