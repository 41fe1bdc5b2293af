/*
 * Holds one instrument's quote, with getters that fill gaps from related fields and write-only
 * setters that accept alternate input names. Symbol and CurrencyName stand in for each other,
 * DateTime falls back to ForwardDate, and LastTradedPrice falls back to ClosePrice. The raw values
 * stay in private fields, so reading a fallback never changes stored data.
 */
using System;
using System.Globalization;


namespace LanneDor.MELTANIA.Common
{
    /// <summary>
    /// ForexRate: Contains instrument and rate related params.
    /// </summary>
    public class ForexRate
    {
        private string symbol;
        private string currencyName;
        private DateTime? dateTime;
        private decimal? lastTradedPrice;

        public int? OrderNo { get; set; }
        /// <summary>
        /// Write-only alias: assigning SrNo sets OrderNo, and DateTimeSD does the same for
        /// ForwardDate.
        /// </summary>
        public int? SrNo { set { OrderNo = value; } }
        public string Desc { get; set; }
        public string Days { get; set; }
        public long TPILCode { get; set; }
        public string Segment { get; set; }
        public string Instrument { get; set; }

        /// <summary>
        /// Returns symbol if set, else currencyName, else an empty string, and never null.
        /// </summary>
        public string Symbol
        {
            get
            {
                if (string.IsNullOrEmpty(symbol))
                {
                    if (string.IsNullOrEmpty(currencyName))
                    {
                        return string.Empty;
                    }

                    return currencyName;
                }

                return symbol;
            }

            set
            {
                symbol = value;
            }
        }

        public string CurrencyName
        {
            get
            {
                if (string.IsNullOrEmpty(currencyName))
                {
                    if (string.IsNullOrEmpty(symbol))
                    {
                        return string.Empty;
                    }

                    return symbol;
                }

                return currencyName;
            }

            set
            {
                currencyName = value;
            }
        }

        public DateTime? RateDate { get; set; }

        public DateTime? DateTime
        {
            get
            {
                // An unset value or DateTime.MinValue counts as missing, and ForwardDate is
                // returned instead, which may itself be null.
                if (dateTime.HasValue && dateTime.Value != System.DateTime.MinValue)
                {
                    return dateTime;
                }

                return ForwardDate;
            }

            set
            {
                dateTime = value;
            }
        }

        public DateTime? ForwardDate { get; set; }
        public DateTime? DateTimeSD { set { ForwardDate = value; } }
        public decimal? BestBuyPrice { get; set; }
        public decimal? BestSellPrice { get; set; }

        public decimal? LastTradedPrice
        {
            get
            {
                // Only null falls back; a stored 0 is returned as 0.
                if (!lastTradedPrice.HasValue)
                {
                    return ClosePrice;
                }

                return lastTradedPrice;
            }
            set
            {
                lastTradedPrice = value;
            }
        }

        public decimal? NetChange { get; set; }
        public decimal? PercentChange { get; set; }
        public decimal? OpenPrice { get; set; }
        public decimal? HighPrice { get; set; }
        public decimal? LowPrice { get; set; }
        public decimal? ClosePrice { get; set; }
        public decimal? OutrightBuyPrice { get; set; }
        /// <summary>
        /// Text is parsed with NumberStyles.Any in the current culture, so "1,234.5" gives 1234.5
        /// under en-US. Text that does not parse, including null, stores null, and the three
        /// setters below work the same way.
        /// </summary>
        public string FwdOutrightBid { set { OutrightBuyPrice = decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out var val) ? val : null; } }
        public decimal? OutrightSellPrice { get; set; }
        public string FwdOutrightAsk { set { OutrightSellPrice = decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out var val) ? val : null; } }
        public decimal? OutrightBuyPercent { get; set; }
        public string BidPercent { set { OutrightBuyPercent = decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out var val) ? val : null; } }
        public decimal? OutrightSellPercent { get; set; }
        public string SellPercent { set { OutrightSellPercent = decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out var val) ? val : null; } }
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// A shallow copy, but every field is a string or value type, so changes to the copy never
        /// reach the original; fallbacks still resolve the same way.
        /// </summary>
        public ForexRate Clone()
        {
            return (ForexRate)this.MemberwiseClone();
        }
    }
}
