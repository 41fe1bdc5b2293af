/*
 * Report views by Invoice (1) or Order (2), with None as zero.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ReportViewType
    {
        None = 0,
        Invoice = 1,
        Order = 2,
    }
}
