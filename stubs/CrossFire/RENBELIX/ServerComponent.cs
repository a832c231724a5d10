// Stand-in for the host framework: the server-component base class the drivers derive from, the
// error logger they write to (the host writes the Windows event log; the stand-in writes standard
// output and Trace), and two host namespaces the RENBELIX driver imports without taking a type.
using System;
using System.Diagnostics;

namespace SoftwareHouse.CrossFire.Common.Core
{
    /// <summary>
    /// A driver component the host's server-component framework connects, polls and shuts down.
    /// </summary>
    public abstract partial class ServerComponent
    {
        public abstract void Connect();

        public abstract void Shutdown();

        public abstract bool Heartbeat();

        public virtual bool RunAsWindowsSerivce { get { return false; } }

        public virtual string WindowsSerivceName { get { return null; } }
    }

    /// <summary>
    /// Log of a component, named by its title: one line per entry on standard output and Trace.
    /// </summary>
    public partial class ErrorLogger
    {
        private readonly string _source;

        public ErrorLogger(string source)
        {
            _source = source;
        }

        public void WriteLogEntry(string message)
        {
            WriteLogEntry(message, EventLogEntryType.Information);
        }

        public void WriteLogEntry(string message, EventLogEntryType type)
        {
            var line = string.Format("EVENTLOG {0} {1}: {2}", type, _source, message);
            Console.WriteLine(line);
            Trace.WriteLine(line);
        }
    }
}

namespace SoftwareHouse.CrossFire.Common.Shared.Core
{
    /// <summary>Marker: the namespace exists in the host.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace SoftwareHouse.CrossFire.Common.DataServiceLayer.Journalling.LogMessageFormats
{
    /// <summary>Marker: the namespace exists in the host.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace SoftwareHouse.CrossFire.Common.LogMessageFormats
{
    /// <summary>
    /// Raised by the host when a journal message cannot be logged.
    /// </summary>
    public partial class MessageLoggingException : Exception
    {
        public MessageLoggingException(string message)
            : base(message)
        {
        }
    }
}
