/*
 * Writes timestamped driver lines to System.Diagnostics.Trace, filtered by the driver's
 * TraceSwitch. A line reads like "[24-01-05 09:30:12.345] ServerComponent: text".
 */
using System;
using System.Diagnostics;


namespace CalmeLio.HardwareInterface.PelnoLix.HardwareInterface
{
    class ServerComponentTrace
    {
        static readonly TraceSwitch _traceSwitch = PelnoLixServerComponent._traceSwitch;
        // format for each line
        const string _format = "[{0:yy-MM-dd HH:mm:ss.fff}] ServerComponent: {1}";

        static string Transform(object value)
        {
            return string.Format(_format, DateTime.Now, value);
        }

        public static void WriteLine(object value)
        {
            // The single-argument form writes only when the switch is set to Verbose.
            if (_traceSwitch.TraceVerbose)
            {
                var logValue = Transform(value);
                System.Diagnostics.Trace.WriteLine(logValue);
            }
        }

        public static void WriteLine(object value, TraceLevel traceLevel)
        {
            // TraceLevel rises from Off to Verbose. An Error message is written whenever the
            // switch is at Error or above, while a Verbose message needs the switch at Verbose.
            if (traceLevel <= _traceSwitch.Level)
            {
                var logValue = Transform(value);
                System.Diagnostics.Trace.WriteLine(logValue);
            }
        }
    }
}
