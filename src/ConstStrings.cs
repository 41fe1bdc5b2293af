/*
 * Fixed user-facing message texts, kept as compile-time constants so every use shares the same
 * wording.
 */
namespace LanneDor.MELTANIA.Common
{
    public class ConstStrings
    {
        /// <summary>
        /// One message covers both fields, so it does not say whether the email or the password was
        /// wrong.
        /// </summary>
        public const string InvalidCreds = "Invalid Email Address/Password";
        public const string BadRequest = "Bad Request";
        public const string UnauthorizedAccess = "Unauthorized Access";
        public const string AccessDenied = "Access Denied";
        public const string ResourceNotFound = "Resource Not Found";
        public const string InvalidCaptcha = "Invalid Captcha";
        public const string InvalidOldPassword = "Invalid Old Password";
        /// <summary>
        /// Contains HTML tags, so it must be rendered as HTML rather than escaped text; the same
        /// holds for AccountActivation and ResetPasswordMessage.
        /// </summary>
        public const string ConfirmRegistrationMessage = "<p>Thank you for registering! A confirmation email has been sent to your email address. " +
            "<br/><br/>Please click on the link in that email to activate your account.</p>";
        public const string AccountActivation = "Thank you for activating the account and creating your password." +
            "<br/><br/>Your account is waiting for approval. Once your account is approved, you will be notified by an email.";
        public const string AccountActivationApproved = "Thank you for activating the account and creating your password.";
        public const string PasswordCreated = "New password created successfully.";
        /// <summary>
        /// Worded the same whether or not the account exists, so the reply does not show which
        /// addresses are registered.
        /// </summary>
        public const string ResetPasswordMessage = "Thank you for your password reset request." +
            "<br /><br/>If this account exists in the system you will receive a password reset link shortly.";
        public const string UserAlreadyExists = "User already exists.";
        public const string ConfirmPasswordDidNotMatch = "Confirm password did not match.";
    }

}
