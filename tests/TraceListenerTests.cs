/*
 * Checks that a TraceListener rooted in a fresh folder writes one log file. After a flush, each
 * message must appear exactly once, formatted and with the " >> " separator.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace LanneDor.MELTANIA.Common.Tests
{
    public class TraceListenerTests
    {
        [Fact]
        public void FlushWritesEachBufferedMessageOnce()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            // FileName is static and may still point at an earlier listener's file, so it is
            // cleared before this listener is made.
            TraceListener.FileName = null;
            var listener = new TraceListener(folder);
            Trace.Listeners.Add(listener);
            try
            {
                NGSTrace.Write("rate poll {0} at {1}", 3, "10:00");
                NGSTrace.Write((object)"done");
                Trace.Flush();
            }
            finally
            {
                // Trace.Listeners is process-wide, so the listener is removed even if a write
                // throws, keeping it out of other tests.
                Trace.Listeners.Remove(listener);
            }

            var lines = File.ReadAllLines(Assert.Single(Directory.GetFiles(folder, "*.log")));
            // Assert.Single fails if a flush writes the same message twice.
            Assert.Single(lines, line => line.StartsWith("[") && line.EndsWith("] >> rate poll 3 at 10:00"));
            Assert.Single(lines, line => line.StartsWith("[") && line.EndsWith("] >> done"));
            Directory.Delete(folder, true);
        }
    }
}
