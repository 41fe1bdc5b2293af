/*
 * Checks one CacheHelper over an in-memory distributed cache through its whole lifecycle. One
 * entry goes in through Set and another through SetAsync with a five-minute expiry, and both are
 * then checked with the sync and async existence and typed-read calls. Both are removed and must
 * read back as absent and null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using Xunit;

namespace LanneDor.MELTANIA.Common.Tests
{
    public class CacheHelperTests
    {
        [Fact]
        public async Task StoresReadsAndRemoves()
        {
            var cache = new CacheHelper(new MemoryDistributedCache(Options.Create(new MemoryDistributedCacheOptions())));
            var rate = new ForexRate { OrderNo = 1, Symbol = "USDINR", ClosePrice = 83.25m, ForwardDate = new DateTime(2026, 12, 31) };
            var symbols = new List<string> { "USDINR", "EURINR" };

            // The key is checked as absent first, so the later true result shows the write itself.
            Assert.False(cache.IsExists("rate"));
            cache.Set("rate", rate);
            await cache.SetAsync("symbols", symbols, TimeSpan.FromMinutes(5));

            Assert.True(cache.IsExists("rate"));
            Assert.True(await cache.IsExistsAsync("symbols"));
            var read = cache.Get<ForexRate>("rate");
            Assert.Equal(1, read.OrderNo);
            Assert.Equal("USDINR", read.Symbol);
            // Only ClosePrice was set, yet LastTradedPrice is checked, so the close price must
            // survive the cache round trip and show through that property.
            Assert.Equal(83.25m, read.LastTradedPrice);
            Assert.Equal(new DateTime(2026, 12, 31), read.ForwardDate);
            Assert.Equal(symbols, await cache.GetAsync<List<string>>("symbols"));

            cache.Remove("rate");
            await cache.RemoveAsync("symbols");
            Assert.False(cache.IsExists("rate"));
            Assert.False(await cache.IsExistsAsync("symbols"));
            // A missing key yields null instead of throwing, for both the class type and the list.
            Assert.Null(cache.Get<ForexRate>("rate"));
            Assert.Null(await cache.GetAsync<List<string>>("symbols"));
        }
    }
}
