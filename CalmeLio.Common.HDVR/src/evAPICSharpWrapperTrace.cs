/*
 * Writes local-time, thread-tagged trace lines for the wrapper, filtered by a named TraceSwitch;
 * defining TRACE keeps the Trace.WriteLine calls compiled into the file.
 */
#define TRACE

using System;
using System.Diagnostics;
using System.Threading;

namespace CalmeLio.Common.HDVR
{
    public class evAPICSharpWrapperTrace
    {
        public static readonly TraceSwitch _traceSwitch = new TraceSwitch("HDVRevAPICSharpWrapper", "HDVR evAPICSharpWrapper TraceSwitch");

        private const string _format = "[{0:yy-MM-dd HH:mm:ss.fff}][{1}] evAPICSharpWrapper: {2}";

        /// <summary>
        /// Yields "[yy-MM-dd HH:mm:ss.fff][id] evAPICSharpWrapper: value", where id is the calling
        /// managed thread's id.
        /// </summary>
        private static string Transform(object value) { return String.Format(_format, DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, value); }

        public static void WriteLine(object value)
        {
            #region DEBUG_BLOCK
            // True only when the switch level is Info or Verbose.
            if (_traceSwitch.TraceInfo)
            {
                Trace.WriteLine(Transform(value));
            }
            #endregion
        }

        public static void WriteLine(object value, TraceLevel traceLevel)
        {
            #region DEBUG_BLOCK
            // TraceLevel runs from Off (0) to Verbose (4), so a Warning message passes when the
            // switch is set to Info.
            if (traceLevel <= _traceSwitch.Level)
            {
                Trace.WriteLine(Transform(value));
            }
            #endregion
        }
    }
}
