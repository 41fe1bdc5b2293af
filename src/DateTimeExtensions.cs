/*
 * Date helpers that yield dates lazily, so each step is computed only when the sequence is
 * enumerated.
 */
using System;
using System.Collections.Generic;

namespace LanneDor.MELTANIA.Common
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Start is cut to midnight and end is inclusive: 10:00 on day 1 to midnight on day 3 gives
        /// days 1, 2 and 3. An interval of 0 or less never passes end.
        /// </summary>
        public static IEnumerable<DateTime> Range(this DateTime start, DateTime end, int interval = 1)
        {
            var currentDay = new DateTime(start.Year, start.Month, start.Day);
            while (currentDay <= end)
            {
                yield return currentDay;
                currentDay = currentDay.AddDays(interval);
            }
        }

        /// <summary>
        /// The time is dropped: any day in a leap-year February gives the 29th at midnight.
        /// </summary>
        public static DateTime LastDay(this DateTime dateTime)
        {
            return new DateTime(dateTime.Year, dateTime.Month, DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
        }

        /// <summary>
        /// Unlike Range, keeps the time of day and stops before to.
        /// </summary>
        public static IEnumerable<DateTime> RangeTo(this DateTime from, DateTime to, Func<DateTime, DateTime> step = null)
        {
            step ??= x => x.AddDays(1);

            while (from < to)
            {
                yield return from;
                from = step(from);
            }
        }

        /// <summary>
        /// The receiver is the end; the arguments are swapped into RangeTo.
        /// </summary>
        public static IEnumerable<DateTime> RangeFrom(this DateTime to, DateTime from, Func<DateTime, DateTime> step = null)
        {
            return RangeTo(from, to, step);
        }
    }
}
