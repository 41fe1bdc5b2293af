/*
 * Upload states use 1 to 3, with 20 for failure; download states use 30 to 32, with 50 for
 * failure.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum FileStatus
    {
        None = 0,
        Uploading = 1,
        Uploaded = 2,
        UploadRetry = 3,
        UploadFailed = 20,
        Downloading = 30,
        Downloaded = 31,
        DownloadRetry = 32,
        DownloadFailed = 50
    }
}
