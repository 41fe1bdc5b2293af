/*
 * Chart range options; each D member equals its suffix number, and M1 equals 30.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum RateChartType
    {
        D1 = 1,
        D5 = 5,
        D7 = 7,
        D15 = 15,
        M1 = 30
    }
}
