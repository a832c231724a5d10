/*
 * Routes all tracing through one shared TraceSwitch: each call prefixes the text with a timestamp,
 * thread id and thread name, then writes it to the configured System.Diagnostics listeners only if
 * the switch allows that level. Other classes call the static Trace helper built around the
 * switch; exceptions and byte arrays are turned into text before that.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
	/// <summary>
	/// Process-wide entry point. Every caller shares one switch named
	/// "RENBELIX_Integration_Communication", so the trace level is set from application config under
	/// that name.
	/// </summary>
	public class RENBELIXCommunicationTrace
	{
		/// <summary>
		/// Public and not readonly, so code can assign a new switch here, but Trace keeps the
		/// instance it was built with; change Level on this instance instead of reassigning it.
		/// </summary>
		public static TraceSwitch _traceSwitch = new TraceSwitch("RENBELIX_Integration_Communication", "RENBELIX Integration Communication");
		public static readonly RENBELIXCommunicationTraceHelper Trace = new RENBELIXCommunicationTraceHelper(_traceSwitch);
	}
	public class RENBELIXCommunicationTraceHelper
	{
		private TraceSwitch _traceSwitch;

		public RENBELIXCommunicationTraceHelper(TraceSwitch traceSwitch)
		{
			_traceSwitch = traceSwitch;
		}

		public void TraceVerbose(string message)
		{
			InternalTrace(_traceSwitch.TraceVerbose, message);
		}

		/// <summary>
		/// string.Format throws FormatException when the braces do not match the arguments, and
		/// that exception reaches the caller; the same holds for every format overload here.
		/// </summary>
		public void TraceVerbose(string format, params object[] args)
		{
			TraceVerbose(string.Format(format, args));
		}

		public void TraceInfo(string message)
		{
			InternalTrace(_traceSwitch.TraceInfo, message);
		}

		public void TraceInfo(string format, params object[] args)
		{
			TraceInfo(string.Format(format, args));
		}

		public void TraceInfo(byte[] data)
		{
			TraceInfo(FormatByte(data));
		}

		public void TraceWarning(string message)
		{
			InternalTrace(_traceSwitch.TraceWarning, message);
		}

		public void TraceWarning(string format, params object[] args)
		{
			TraceWarning(string.Format(format, args));
		}

		public void TraceWarning(byte[] data)
		{
			TraceWarning(FormatByte(data));
		}
 
		public void TraceError(string message)
		{
			InternalTrace(_traceSwitch.TraceError, message);
		}

		public void TraceError(string format, params object[] args)
		{
			TraceError(string.Format(format, args));
		}

		public void TraceError(byte[] data)
		{
			TraceError(FormatByte(data));
		}

		/// <summary>
		/// Formats the message before testing the condition, so calls that write nothing still pay
		/// for building the string. The condition is the switch property for the caller's level: at
		/// Info, TraceError, TraceWarning and TraceInfo write and TraceVerbose does not.
		/// </summary>
		private void InternalTrace(bool condition, string message)
		{
			message = NormalFormat(message);

			if (_traceSwitch.TraceInfo)
			{
				message = GetStackInformation(message);
			}

			// Trace here is System.Diagnostics.Trace, since this helper has no member of that
			// name.
			Trace.WriteLineIf(condition, message);
		}

		public void TraceInfo(Exception ex, string additionalMessage = "")
		{

			string message = FormatException(ex, additionalMessage);
			InternalTrace(_traceSwitch.TraceInfo, message);
		}

		public void TraceWarning(Exception ex, string additionalMessage = "")
		{
			string message = FormatException(ex, additionalMessage);
			InternalTrace(_traceSwitch.TraceWarning, message);
		}

		public void TraceError(Exception ex, string additionalMessage = "")
		{
			string message = FormatException(ex, additionalMessage);
			InternalTrace(_traceSwitch.TraceError, message);
		}

		/// <summary>
		/// Carries its own timestamp, so exception entries show the time twice once NormalFormat
		/// adds another.
		/// </summary>
		private static string FormatException(Exception ex, string additionalMessage = "")
		{
			return string.Format(CultureInfo.CurrentCulture,
				"{0:yyyy/MM/dd HH:mm:ss}: {1} \r\n message: {2} \r\n Source : {3} \r\n stacktrace {4}", DateTime.Now,
				additionalMessage, ex.Message, ex.Source, ex.StackTrace);
		}

		/// <summary>
		/// Lowercase hex without zero padding, one space after each byte: {0x0A, 0x30} gives "a 30
		/// ".
		/// </summary>
		private static string FormatByte(byte[] data)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in data)
			{
				sb.Append(b.ToString("x") + " ");
			}
			return sb.ToString();
		}

		private static string NormalFormat(string message)
		{
			message = string.Format(CultureInfo.CurrentCulture, "{0:yyyy/MM/dd HH:mm:ss}: {1},{2}: {3}",
				DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId,
				System.Threading.Thread.CurrentThread.Name, message);
			return message;
		}

		private static string GetStackInformation(string preMessage)
		{
			return preMessage;
		}
	}
}
