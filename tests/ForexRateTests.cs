/*
 * Reads two ticker objects that use different property names. It checks that aliases, duplicate
 * fields and fallbacks fill the ForexRate properties, and that Clone gives an independent copy.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Xunit;

namespace LanneDor.MELTANIA.Common.Tests
{
    public class ForexRateTests
    {
        [Fact]
        public void ReadsTickerJsonThroughAliasesAndFallbacks()
        {
            // The first object uses Symbol, DateTimeSD and string prices; the second uses
            // CurrencyName, DateTime, an explicit LastTradedPrice and an unparseable bid.
            var json = @"[
                { ""SrNo"": 1, ""Symbol"": ""USDINR"", ""DateTimeSD"": ""2026-12-31T00:00:00"", ""ClosePrice"": 83.1,
                  ""FwdOutrightBid"": ""83.2500"", ""FwdOutrightAsk"": ""83.3100"", ""BidPercent"": ""1.25"", ""SellPercent"": ""1.30"" },
                { ""SrNo"": 2, ""CurrencyName"": ""EURINR"", ""DateTime"": ""2026-12-18T10:00:00"", ""ClosePrice"": 90.1,
                  ""LastTradedPrice"": 90.5, ""FwdOutrightBid"": ""n/a"" }
            ]";
            var rates = JsonSerializer.Deserialize<List<ForexRate>>(json);

            Assert.Equal(1, rates[0].OrderNo);
            Assert.Equal("USDINR", rates[0].CurrencyName);
            Assert.Equal(new DateTime(2026, 12, 31), rates[0].ForwardDate);
            // The one DateTimeSD value fills both ForwardDate and DateTime.
            Assert.Equal(new DateTime(2026, 12, 31), rates[0].DateTime);
            // With no LastTradedPrice in the JSON, it falls back to ClosePrice, 83.1.
            Assert.Equal(83.1m, rates[0].LastTradedPrice);
            // The string "83.2500" parses to the decimal 83.25.
            Assert.Equal(83.25m, rates[0].OutrightBuyPrice);
            Assert.Equal(83.31m, rates[0].OutrightSellPrice);
            Assert.Equal(1.25m, rates[0].OutrightBuyPercent);
            Assert.Equal(1.30m, rates[0].OutrightSellPercent);

            Assert.Equal(2, rates[1].OrderNo);
            Assert.Equal("EURINR", rates[1].Symbol);
            Assert.Equal(new DateTime(2026, 12, 18, 10, 0, 0), rates[1].DateTime);
            // An explicit LastTradedPrice of 90.5 wins over the ClosePrice of 90.1.
            Assert.Equal(90.5m, rates[1].LastTradedPrice);
            // "n/a" leaves the bid null instead of failing the whole read.
            Assert.Null(rates[1].OutrightBuyPrice);

            // The copy is changed, and the original keeping its Symbol and ClosePrice shows the
            // two do not share state.
            var copy = rates[0].Clone();
            copy.Symbol = "GBPINR";
            copy.ClosePrice = 100m;
            Assert.Equal("USDINR", rates[0].Symbol);
            Assert.Equal(83.1m, rates[0].ClosePrice);
        }
    }
}
