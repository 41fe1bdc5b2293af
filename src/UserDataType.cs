/*
 * Kinds of user data numbered 1 to 10, with None as zero; ticker, calculator and strategy members
 * share this one numbering.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum UserDataType
    {
        None = 0,
        TickerRateCurrencies = 1,
        TickerChartCurrency = 2,
        TickerForwardCurrency = 3,
        ForwardCalc = 4,
        OptionCalc = 5,
        BackTestingCalc = 6,
        PerformanceRealisation = 7,
        FutureMTMCalc = 8,
        AdditionalHdgeCalc = 9,
        Strategy = 10,
    }
}
