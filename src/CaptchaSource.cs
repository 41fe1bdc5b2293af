/*
 * Four captcha sources numbered 1 to 4; a zero value names no member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum CaptchaSource
    {
        Registration = 1,        
        Login = 2,
        ForgotPassword = 3,
        CreatePassword = 4,
    }
}
