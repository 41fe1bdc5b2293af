/*
 * Plain settings classes with no logic. AppSetting groups the application's values and nests the
 * encryption, JWT, SMTP and Redis sections, while WorkerOptions holds a separate group of options.
 * Values that are never set stay null, 0 or false.
 */
namespace LanneDor.MELTANIA.Common
{
    public class AppSetting
    {
        public string AppName { get; set; }
        public string WebUrl { get; set; }
        public string Origins { get; set; }
        public string APIUrl { get; set; }
        public string StoragePath { get; set; }
        public string AllowedExtensions { get; set; }
        /// <summary>
        /// Nullable, so an absent size stays null rather than 0.
        /// </summary>
        public long? MaxFileSize { get; set; }
        public string AdministratorEmail { get; set; }
        public string DBConnectionString { get; set; }
        public string DefaultDatabase { get; set; }
        /// <summary>
        /// Read by Encryption. Key is the password for key derivation, and IV must be Base64
        /// because it is decoded with Convert.FromBase64String.
        /// </summary>
        public EncryptionKey EncryptionKey { get; set; }
        public JWTSetting JWTSetting { get; set; }
        public SMTPSetting SMTPSetting { get; set; }
        public Redis Redis { get; set; }

    }

    public class JWTSetting
    {
        public string Key { get; set; }
        public string Issuer { get; set; }
    }

    public class SMTPSetting
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public bool EnableSsl { get; set; }
        public string SenderName { get; set; }
        public string SenderEmail { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// Kept as one string; nothing here splits it into separate addresses.
        /// </summary>
        public string BccEmails { get; set; }
        public string CcEmails { get; set; }
        /// <summary>
        /// Stays false unless it is set, like EnableSsl.
        /// </summary>
        public bool Enabled { get; set; }
    }

    public class Redis
    {
        public string Configuration { get; set; }
        public string InstanceName { get; set; }
    }

    public class WorkerOptions
    {
        public string TickerBaseUrl { get; set; }
        public string TickerUserId { get; set; }
        public string TickerPassword { get; set; }
        public string DailyCompRateTimeUTC { get; set; }
        public string DailyRateTimeUTC { get; set; }
        public int RetainRateCacheCount { get; set; }
        public string APIUrl { get; set; }
        public string APIKey { get; set; }
        public bool IsDev { get; set; }
        public int PollDelay { get; set; }
    }
}
