/*
 * Writes trace lines stamped with the local time and managed thread id via
 * System.Diagnostics.Trace, gated by one shared static TraceSwitch that both WriteLine overloads
 * check.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace CalmeLio.HardwareInterface.HDVR.HardwareInterface
{
    class ServerComponentTrace
    {
        /// <summary>
        /// If no level is configured under this name, the switch stays Off and nothing is written.
        /// </summary>
        public static readonly TraceSwitch _traceSwitch = new TraceSwitch("HDVRServerComponent", "HDVR ServerComponent TraceSwitch");
        private const string _format = "[{0:yy-MM-dd HH:mm:ss.fff}][{1}] ServerComponent: {2}";

        private static string Transform(object value)
        {
            return string.Format(_format, DateTime.Now, Thread.CurrentThread.ManagedThreadId, value);
        }

        public static void WriteLine(object value)
        {
            // Same gate as the overload below with TraceLevel.Info.
            if (_traceSwitch.TraceInfo)
            {
                System.Diagnostics.Trace.WriteLine(Transform(value));
            }
        }

        public static void WriteLine(object value, System.Diagnostics.TraceLevel traceLevel)
        {           
            // TraceLevel runs Off=0 up to Verbose=4, so Warning passes an Info switch but Verbose
            // does not; Off always passes.
            if (traceLevel <= _traceSwitch.Level)
            {
                System.Diagnostics.Trace.WriteLine(Transform(value));
            }
        }
    }
}
