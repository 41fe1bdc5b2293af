/*
 * Sends messages to Trace.WriteLine, so every registered trace listener receives them; the form
 * with parameters runs string.Format on them first.
 */
using System.Diagnostics;

namespace LanneDor.MELTANIA.Common
{
    public class NGSTrace
    {
        public static void Write(string s, params object[] paramValues)
        {
            Trace.WriteLine(string.Format(s, paramValues));
        }
        public static void Write(object s)
        {
            Trace.WriteLine(s);
        }
    }
}
