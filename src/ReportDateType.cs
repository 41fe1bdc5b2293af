/*
 * Report date selection modes numbered 1 to 7, with None as the zero default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum ReportDateType
    {
        None = 0,
        FixedDate = 1,
        CustomPeriod = 2,
        CYPeriod = 3,
        FYPeriod = 4,
        Monthly = 5,
        Quarterly = 6,
        Yearly = 7
    }
}
