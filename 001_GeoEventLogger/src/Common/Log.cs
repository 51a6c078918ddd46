/*
 * Trace has an empty body; TraceException builds "caption exception - message" from an exception
 * and passes it to Trace.
 */
using System;
using System.Diagnostics;

namespace GeoEvent.Logger.Common
{
    /// <summary>
    /// Handles trace logging.
    /// </summary>
    class Log
    {
        public static void Trace(String message) {
        }

        internal static void TraceException(String caption, Exception ex) {
            Trace(caption + " exception - " + ex.Message);
        }
    }
}
