/*
 * Two password creation cases numbered 1 and 2; a zero value names no member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum PasswordCreateType
    {
        RegistrationActivation = 1,        
        PasswordReset = 2
    }
}
