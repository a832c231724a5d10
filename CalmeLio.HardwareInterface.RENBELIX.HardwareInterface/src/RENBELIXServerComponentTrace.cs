using System.Diagnostics;
using System.Threading;

namespace CalmeLio.HardwareInterface.RENBELIX.HardwareInterface
{
    /// <summary>
    /// Trace of the RENBELIX server component. RENBELIXServerComponent reads its switch, so the switch
    /// is owned here.
    /// </summary>
    class RENBELIXServerComponentTrace
    {
        /// <summary>
        /// The level comes from the "RENBELIXServerComponent" switch in the application config; unset
        /// means no output.
        /// </summary>
        public static TraceSwitch _traceSwitch = new TraceSwitch("RENBELIXServerComponent", "RENBELIX ServerComponent TraceSwitch");

        const string _format = "[{0:yy-MM-dd HH:mm:ss.fff}][{1}] ServerComponent: {2}";

        private static string Transform(object value)
        {
            return string.Format(_format,
                                 System.DateTime.Now,
                                 Thread.CurrentThread.ManagedThreadId,
                                 value);
        }

        public static void WriteLine(object value)
        {
            if (_traceSwitch.TraceInfo)
            {
                string trace = Transform(value);
                Trace.WriteLine(trace);
            }
        }

        public static void WriteLine(object value, TraceLevel traceLevel)
        {
            if (traceLevel <= _traceSwitch.Level)
            {
                string trace = Transform(value);
                Trace.WriteLine(trace);
            }
        }
    }
}
