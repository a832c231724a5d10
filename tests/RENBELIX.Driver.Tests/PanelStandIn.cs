using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.HardwareInterface.RENBELIX.HardwareInterface;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENBELIX.Driver.Tests
{
    /// <summary>
    /// The panel stand-in (stubs/RENBELIXPanel) run as a process on a free port: frames it receives
    /// are collected from its output, lines written to it are sent to the driver.
    /// </summary>
    public sealed class PanelStandIn : IDisposable
    {
        private readonly Process _process;
        /// <summary>
        /// Filled on the process's output thread and read from test threads, so every access takes
        /// a lock on the list itself.
        /// </summary>
        private readonly List<string> _lines = new List<string>();

        public int Port { get; private set; }

        public PanelStandIn(int port = 0, string layout = "1:1-4,2:5-8")
        {
            // A port of 0 asks for a free loopback port. Any other value is used as given.
            Port = port != 0 ? port : FreePort();
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RENBELIXPanel.exe");
            // The arguments are the quoted exe path, the port, two fixed values and the layout, in
            // that order. UseShellExecute must be false for the stdin and stdout redirection to
            // work.
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " 5555 1234 " + layout)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // Subscribed before BeginOutputReadLine so that no early line is lost. A null Data
            // marks the end of the stream and is skipped.
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) { lock (_lines) { _lines.Add(e.Data); } } };
            _process.BeginOutputReadLine();
            Driver.WaitFor(() => Lines.Any(l => l.StartsWith("RENBELIX panel stand-in listening")), "stand-in start");
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while new lines keep
        /// arriving.
        /// </summary>
        public List<string> Lines { get { lock (_lines) { return _lines.ToList(); } } }

        /// <summary>Frames received from the driver (code and data, checksum cut off).</summary>
        public List<string> Received
        {
            // Keeps lines that start with "RX ", drops that three-character prefix and the last
            // two characters. For example, "RX ABCDE" (length 8) gives Substring(3, 3), which is
            // "ABC".
            get { return Lines.Where(l => l.StartsWith("RX ")).Select(l => l.Substring(3, l.Length - 5)).ToList(); }
        }

        public void WaitReceived(string frame, int timeoutMs = 30000)
        {
            // Succeeds once the exact frame text appears among the received frames, however many
            // times it has been sent.
            Driver.WaitFor(() => Received.Contains(frame), "frame " + frame, timeoutMs);
        }

        public void Type(string line)
        {
            _process.StandardInput.WriteLine(line);
            _process.StandardInput.Flush();
        }

        public void Dispose()
        {
            try
            {
                // Kill throws InvalidOperationException when the process has already exited. That
                // is caught below, so disposing twice or after a crash does not throw.
                _process.Kill();
                _process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    /// <summary>
    /// The driver as the service starts it: the host stand-in connected to a data file of its own,
    /// then RENBELIXServerComponent.Connect (DriverManager.Connect with the processors).
    /// </summary>
    public sealed class Driver : IDisposable
    {
        /// <summary>
        /// Created with the Driver but connected only by Connect. Tests can build a Driver, act on
        /// the panel and only then start the component.
        /// </summary>
        public readonly RENBELIXServerComponent Component = new RENBELIXServerComponent();
        /// <summary>
        /// The journal count at construction. Journal skips entries logged before this Driver was
        /// made.
        /// </summary>
        private readonly int _journalStart;

        static Driver()
        {
            // The host stand-in calls back on pool threads, and the driver holds one for 10 s after
            // each connect; under CPU load Mono's pool adds threads only slowly, so callbacks would
            // wait for those: enough threads are made ready at once.
            ThreadPool.SetMinThreads(64, 64);
        }
        private readonly string _file;
        private bool _connected;

        /// <param name="panelXml">the stored objects (Panel, Partition, Zone below)</param>
        public Driver(params string[] panelXml)
        {
            // A new GUID per instance gives each Driver its own file, so concurrent or leftover
            // files never clash.
            var file = _file = Path.Combine(Path.GetTempPath(), "renbelix-test-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><StandInData>" + string.Join("", panelXml) + "</StandInData>");
            // Recorded before ConnectToServer, so entries logged during the connect are still
            // shown in Journal.
            _journalStart = Journaling.Entries.Count;
            Assert.True(ClientServerConnection.Instance.ConnectToServer(file));
        }

        public static string Panel(int id, int port, bool enabled = true, string extra = "")
        {
            return "<Object Type=\"CalmeLio.Common.RENBELIX.Objects.RENBELIXPanel\">"
                + "<Property Name=\"ObjectID\" Type=\"Int32\">" + id + "</Property>"
                + "<Property Name=\"Name\">Panel " + id + "</Property>"
                + "<Property Name=\"Enabled\" Type=\"Boolean\">" + (enabled ? "true" : "false") + "</Property>"
                + "<Property Name=\"PortType\" Type=\"Int32\">1</Property>"
                + "<Property Name=\"IPAddress\">127.0.0.1</Property>"
                + "<Property Name=\"TCPPort\" Type=\"Int32\">" + port + "</Property>"
                + "<Property Name=\"IsAutoSync\" Type=\"Boolean\">false</Property>"
                + "<Property Name=\"Password\" Type=\"Binary\">NQA1ADUANQA=</Property>"
                + extra + "</Object>";
        }

        public static string Partition(int id, int panelId, int number)
        {
            return "<Object Type=\"CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition\">"
                + "<Property Name=\"ObjectID\" Type=\"Int32\">" + id + "</Property>"
                + "<Property Name=\"Name\">P" + panelId + "_Partition_" + number + "</Property>"
                + "<Property Name=\"Enabled\" Type=\"Boolean\">true</Property>"
                + "<Property Name=\"SendMonitoringStation\" Type=\"Boolean\">true</Property>"
                + "<Property Name=\"PanelID\" Type=\"Int32\">" + panelId + "</Property>"
                + "<Property Name=\"GUID\" Type=\"Guid\">" + Guid.NewGuid() + "</Property>"
                + "<Property Name=\"PartitionNumber\" Type=\"Int32\">" + number + "</Property></Object>";
        }

        public static string Zone(int id, int panelId, int number)
        {
            return "<Object Type=\"CalmeLio.Common.RENBELIX.Objects.RENBELIXZone\">"
                + "<Property Name=\"ObjectID\" Type=\"Int32\">" + id + "</Property>"
                + "<Property Name=\"Name\">P" + panelId + "_Zone_" + number + "</Property>"
                + "<Property Name=\"Enabled\" Type=\"Boolean\">true</Property>"
                + "<Property Name=\"SendToMonitorStation\" Type=\"Boolean\">true</Property>"
                + "<Property Name=\"PanelID\" Type=\"Int32\">" + panelId + "</Property>"
                + "<Property Name=\"ZoneNumber\" Type=\"Int32\">" + number + "</Property></Object>";
        }

        public void Connect()
        {
            Component.Connect();
            // Set only after Component.Connect returns, so Dispose calls Shutdown only on a
            // component that connected without throwing.
            _connected = true;
        }

        public List<JournalEntry> Journal
        {
            // Taken as a copy on each read, so a caller polling it sees new entries on the next
            // read.
            get { return Journaling.Entries.Skip(_journalStart).ToList(); }
        }

        public JournalEntry WaitJournal(int messageId, string text, int timeoutMs = 30000)
        {
            JournalEntry found = null;
            // The lambda assigns found as a side effect. The entry returned is the first one whose
            // MessageId matches and whose Text contains the given text.
            WaitFor(() => (found = Journal.FirstOrDefault(j => j.MessageId == messageId && j.Text.Contains(text))) != null, "journal " + messageId + " " + text, timeoutMs);
            return found;
        }

        public static RENBELIXPanel FindPanel(int id)
        {
            return ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), id) as RENBELIXPanel;
        }

        public static RENBELIXPartition FindPartition(int panelId, int number)
        {
            // The two "?" placeholders are filled in order by panelId and number. The "as" cast
            // yields null if the result is not a RENBELIXPartition.
            return ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), "PanelID=? and PartitionNumber=?", panelId, number) as RENBELIXPartition;
        }

        public static RENBELIXZone FindZone(int panelId, int number)
        {
            return ClientServerConnection.Instance.FindObject(typeof(RENBELIXZone), "PanelID=? and ZoneNumber=?", panelId, number) as RENBELIXZone;
        }

        public static void WaitFor(Func<bool> condition, string what, int timeoutMs = 30000)
        {
            // The condition is checked before the deadline, so a condition that is already true
            // returns at once, even with a timeout of 0.
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("waited for " + what);
                }
                // The condition is polled every 50 ms. Its cost adds to each round, so a slow
                // condition makes the wait overrun its timeout.
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            if (_connected)
            {
                // Shutdown is skipped when Connect never ran. The data file is still deleted.
                Component.Shutdown();
            }
            File.Delete(_file);
        }
    }
}
