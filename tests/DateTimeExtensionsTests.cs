/*
 * Checks the date range helpers and LastDay across the 2024 leap-year February.
 */
using System;
using System.Linq;
using Xunit;

namespace LanneDor.MELTANIA.Common.Tests
{
    public class DateTimeExtensionsTests
    {
        [Fact]
        public void RangesAndLastDay()
        {
            // The 15:30 time is dropped, and both ends are included, so 29 February falls between
            // them.
            var days = new DateTime(2024, 2, 27, 15, 30, 0).Range(new DateTime(2024, 3, 1));
            Assert.Equal(new[] { new DateTime(2024, 2, 27), new DateTime(2024, 2, 28), new DateTime(2024, 2, 29), new DateTime(2024, 3, 1) }, days);

            var start = new DateTime(2024, 1, 1);
            var end = start.AddHours(6);
            var hours = new[] { start, start.AddHours(2), start.AddHours(4) };
            // RangeTo stops before its end: with two-hour steps it gives hours 0, 2 and 4 but not
            // 6, and with the default one-day step it gives two days.
            Assert.Equal(hours, start.RangeTo(end, x => x.AddHours(2)));
            // RangeFrom is called on the later date and still gives the same rising sequence.
            Assert.Equal(hours, end.RangeFrom(start, x => x.AddHours(2)));
            Assert.Equal(new[] { start, start.AddDays(1) }, start.RangeTo(start.AddDays(2)));

            Assert.Equal(new DateTime(2024, 2, 29), new DateTime(2024, 2, 10, 9, 0, 0).LastDay());
        }
    }
}
