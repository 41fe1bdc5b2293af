/*
 * Report kinds numbered 1 to 21 without gaps, with None as zero. Because each value is explicit,
 * reordering members keeps their numbers, but reusing or changing a number alters what existing
 * integer values mean.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ReportType
    {
        None = 0,
        OrderReport = 1,
        ExposureTurnover = 2,
        InvoiceReport = 3,
        ForwardOutstanding = 4,
        ForwardCancellation = 5,
        ForwardUtilisation = 6,
        OrderOutstanding = 7,
        OrderUtilisation = 8,
        BorrowingOutstanding = 9,
        BorrowingUtilisation = 10,
        EEFCOutstanding = 11,
        ARReceivable = 12,
        AEReceivable = 13,
        APPayable = 14,
        InvoiceOutstanding = 15,
        InvoiceUtilisation = 16,
        AdvanceOutstanding = 17,
        AdvanceUtilisation = 18,
        ForwardSummary = 19,
        ForwardExtensiveSummary = 20,
        OrderShipment = 21,
    }
}
