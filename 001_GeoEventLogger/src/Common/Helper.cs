/*
 * Static helpers that split comma-separated message text, convert Unix millisecond timestamps,
 * format ISO 8601 times, strip control characters and trace the current thread's details.
 * GetMessageTime parses the field GetMessageTimeValue picks from SplitMessageToFields, returning
 * null when the message is null, the index is out of range or parsing fails.
 */
using System;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace GeoEvent.Logger.Common {
    /// <summary>
    /// Helper functionality.
    /// </summary>
    class Helper {
        /// <summary>
        /// Only its Ticks are used, so the kind passed to UnixTimeToDateTime just labels the
        /// result, with no time zone conversion.
        /// </summary>
        private static DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// Converts a UTC date/time reference in milliseconds (as long) and
        /// returns a date/time representation (DateTime)
        /// </summary>
        /// <param name="unixTicksMS">UTC date/time reference in milliseconds</param>
        /// <param name="kind">kind of timestamp returned (local or utc)</param>
        /// <returns></returns>
        internal static DateTime? UnixTimeToDateTime(long? unixTicksMS, DateTimeKind kind) {

            if (!unixTicksMS.HasValue)
                return null;

            // Each millisecond is 10,000 ticks: 1500 ms adds 15,000,000 ticks, giving 1970-01-01
            // 00:00:01.5.
            return new DateTime(
                UNIX_EPOCH.Ticks + (unixTicksMS.Value * TimeSpan.TicksPerMillisecond), 
                kind);
        }

        internal static String DateTimeAsISO8601(DateTime value) {
            return value.ToString("o");
        }

        internal static String TrimString(String value, Boolean bAppendNewLine) {
            String result = value.Trim();
            // Trim only touches the ends; these removals also strip CR, tab and LF inside the
            // text, before any newline is appended.
            result = result.Replace("\r", "");
            result = result.Replace("\t", "");
            result = result.Replace("\n", "");
            if(bAppendNewLine)
                result += "\n";
            return result;
        }

        internal static String[] SplitMessageToFields(String messageString) {
            // Splits only at commas followed by an even number of double quotes, so a,"b,c",d
            // gives three fields, with the quotes kept in the field text.
            return Regex.Split(messageString, ",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");
        }

        internal static DateTime? GetMessageTime(String messageString, int timeFieldIndex) {
            if (messageString == null)
                return null;

            DateTime value;
            if (!DateTime.TryParse(Helper.GetMessageTimeValue(messageString, timeFieldIndex), out value))
                return null;

            return value;
        }

        internal static String GetMessageTimeValue(String messageString, int timeFieldIndex) {
            String[] values = Helper.SplitMessageToFields(messageString);

            if (timeFieldIndex < 0 || timeFieldIndex >= values.Length)
                return null;

            return values[timeFieldIndex];
        }

        internal static void TraceCurrentThreadInfo(String pre) {
            String traceInfo = "Thread ID: " + Thread.CurrentThread.ManagedThreadId.ToString();

            Thread thread = Thread.CurrentThread;
            if (thread.IsBackground)
                traceInfo += " [BACKGROUNG]";

            if (thread.IsThreadPoolThread)
                traceInfo += " [POOL]";

            traceInfo += " - " + pre;

            System.Diagnostics.Trace.WriteLine(traceInfo);
        }

    }
}
