/*
 * Provides two diagnostics helpers: an extension that dumps an object's public properties and
 * fields as aligned text, and a static tracer that writes timestamped messages through
 * System.Diagnostics.Trace only when a shared TraceSwitch allows it. The switch is a public static
 * field read on every write, so changing its Level takes effect at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Collections;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication
{
    public static class Helper
    {
        public static string AllPropertiesToString(this object ob)
        {
            // Names go into a SortedDictionary, so the output is alphabetical, with properties and
            // fields mixed together.
            SortedDictionary<string, object> sortedD = new SortedDictionary<string, object>();
            StringBuilder sb = new StringBuilder();
            PropertyInfo[] propertyInfos = ob.GetType().GetProperties();
            object propertyValue;
            foreach (PropertyInfo pi in propertyInfos)
            {
                // Indexers need arguments to be read, so they are skipped.
                if (pi.GetIndexParameters().Length > 0)
                    continue;
                propertyValue = pi.GetValue(ob, null);
                sortedD.Add(pi.Name, propertyValue);
            }

            FieldInfo[] fieldInfos = ob.GetType().GetFields();
            object fieldValue;
            foreach (FieldInfo fi in fieldInfos)
            {
                fieldValue = fi.GetValue(ob);
                sortedD.Add(fi.Name, fieldValue);
            }

            foreach (KeyValuePair<string, object> p in sortedD)
            {
                // PadRight applies to ": " alone, so the key plus separator reaches 30 characters:
                // key "Door" gets a 26-character separator, and keys of 28 characters or more get
                // a plain ": ".
                sb.Append("\n" + p.Key + ": ".PadRight(Math.Max(30 - p.Key.Length, 0)));
                if (p.Value != null)
                {
                    sb.Append(p.Value.ToString());
                    // Lists, including arrays, print their ToString text and then each item after
                    // a tab; dictionaries print each entry, and list values get their own line.
                    if (p.Value is IList)
                    {
                        IEnumerable enumerable = p.Value as IEnumerable;
                        foreach (object item in enumerable)
                        {
                            sb.Append("\t" + item);
                        }
                    }
                    else if (p.Value is IDictionary)
                    {
                        IDictionary idct = p.Value as IDictionary;
                        foreach (object key in idct.Keys)
                        {
                            if (idct[key] is IList)
                            {
                                sb.Append("\n\t" + key + ": " + idct[key] + "\n");
                                IEnumerable enumerable = idct[key] as IEnumerable;
                                foreach (object item in enumerable)
                                {
                                    sb.Append("\t" + item);
                                }
                            }
                            else
                            {
                                sb.Append("\t" + key + ": " + idct[key]);
                            }
                        }
                    }
                }
            }

            return sb.ToString();
        }
    }

}



namespace CalmeLio.HardwareInterface.PelnoLix.Communication
{
    /// <summary>
    /// All output is gated by the TraceSwitch named "Telmerio_Integration_Communication", whose level
    /// comes from the application configuration.
    /// </summary>
    public class CommunicationTrace
    {
        public static TraceSwitch _traceSwitch = new TraceSwitch("Telmerio_Integration_Communication", "Telmerio Integration Communication");

        /// <summary>
        /// Reading Level makes the switch load its setting from configuration now instead of on the
        /// first trace call.
        /// </summary>
        public static void ForceGetTraceSwitch()
        {
            TraceLevel traceLevel = _traceSwitch.Level;
        }

        const string _format = "[{0:mm:ss.fff}]{1}";
        private static string Transform(object value)
        {
            // Stamps only the minutes, seconds and milliseconds of local time, as in
            // "[05:12.345]text"; the hour is left out.
            return string.Format(_format, DateTime.Now, value);
        }

        public static void Write(object value)
        {
            // Plain Write and WriteLine produce output only when the switch is at Verbose.
            if (_traceSwitch.TraceVerbose)
            {
                var str = Transform(value);
                Trace.Write(str);
            }
        }
        public static void WriteLine(object value)
        {
            if (_traceSwitch.TraceVerbose)
            {
                var str = Transform(value);
                Trace.WriteLine(str);
            }

        }
        public static void WriteLine(object value, TraceLevel traceLevel)
        {
            //确定当前TraceLevel下，traceLevel内容是否在输出之列：
            //比如说_traceSwitch.Level = "warning"，那么输出 Error和Warning的内容，不输出Verbose的内容
            if (traceLevel <= _traceSwitch.Level)
            {
                var str = Transform(value);
                
                Trace.WriteLine(str);
            }
        }

        /// <summary>
        /// For test
        /// </summary>
        /// <param name="data"></param>
        public static string GetBytesDes(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
            {
                // Writes lowercase hex without zero padding, each value followed by a space: bytes
                // 10 and 255 give "a ff ".
                sb.Append(b.ToString("x") + " ");
            }
            return sb.ToString();
        }


    }
}
