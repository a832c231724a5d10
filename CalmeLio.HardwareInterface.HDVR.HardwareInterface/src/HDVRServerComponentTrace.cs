/*
 * Formats trace messages with a timestamp down to milliseconds and the current managed thread id,
 * and writes them only when a shared TraceSwitch allows that level.
 */
using System.Diagnostics;
using System.Threading;

namespace CalmeLio.HardwareInterface.HDVR.HardwareInterface
{
    class HDVRServerComponentTrace
    {
        /// <summary>
        /// The switch level, from Off up to Verbose, decides which messages both WriteLine
        /// overloads emit.
        /// </summary>
        public static TraceSwitch _traceSwitch = new TraceSwitch("HDVRServerComponent", "HDVR ServerComponent TraceSwitch");


        const string _format = "[{0:yy-MM-dd HH:mm:ss.fff}][{1}] ServerComponent: {2}";

        private static string Transform( object value )
        {
            return string.Format( _format,
                                  System.DateTime.Now,
                                  Thread.CurrentThread.ManagedThreadId,
                                  value );
        }


        public static void WriteLine(object value)
        {
            // This overload treats every message as Info, so it writes only when the switch is at
            // Info or Verbose.
            if (_traceSwitch.TraceInfo)
            {
                Trace.WriteLine(Transform(value));
            }
        }

        public static void WriteLine(object value, TraceLevel traceLevel)
        {
            // TraceLevel runs from Off (0) up to Verbose (4), so an Error message is written
            // whenever the switch is at Error, Warning, Info or Verbose.
            if (traceLevel <= _traceSwitch.Level)
            {
                Trace.WriteLine(Transform(value));
            }
        }


    }
}
