/*
 * Test helpers for the HDVR client tests: they pick unused loopback ports, write host data
 * describing one recorder and its cameras, and connect the shared ClientServerConnection to that
 * data. They also read back the evapicwrap library's state text and log lines for one recorder.
 * The static constructor points EVAPICWRAP_LOG at a per-run temporary file and loads the HDVR
 * client components before any member is used. Everything is keyed by port, so each test addresses
 * its own recorder at 127.0.0.1. Test parallelization is off for the assembly, since all tests
 * share the one connection and the single log file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using CalmeLio.Client.HDVR.ClientComponent;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The HDVR tests' part of Ui (the rest is tests/Shared/Ui.cs): a recorder of their own in the
/// evapicwrap stand-in (127.0.0.1, a free port) and host stand-in data holding it.
/// </summary>
static partial class Ui
{
    [DllImport("evapicwrap")] static extern int evapi_standin_drop(string ip, int port);
    [DllImport("evapicwrap")] static extern int evapi_standin_state(string ip, int port, StringBuilder buffer, int length);

    public const string Ip = "127.0.0.1";
    /// <summary>
    /// Start point drawn between 20000 and 29999; each FreePort call moves it up by one, so ports
    /// stay below 32768 and keep their value through the cast to short unless thousands of ports
    /// are skipped.
    /// </summary>
    static int _nextPort = new Random().Next(20000, 30000);

    /// <summary>Recorder calls the stand-in logs (EVAPICWRAP_LOG).</summary>
    public static readonly string LogFile = Path.Combine(Path.GetTempPath(), "hdvr-client-tests-" + Guid.NewGuid().ToString("N") + ".log");

    static Ui()
    {
        Environment.SetEnvironmentVariable("EVAPICWRAP_LOG", LogFile);
        ClientComponentsManager.LoadComponents(new[] { typeof(HDVRVideoCameraClientComponent).Assembly });
    }

    public static short FreePort()
    {
        for (;;)
        {
            // Interlocked keeps two concurrent callers from getting the same number.
            int port = Interlocked.Increment(ref _nextPort);
            try
            {
                var listener = new TcpListener(IPAddress.Loopback, port);
                // Binding and releasing the port shows nothing listens on it right now; a
                // SocketException means it is taken, and the loop tries the next number with no
                // upper bound.
                listener.Start();
                listener.Stop();
                return (short)port;
            }
            catch (SocketException)
            {
            }
        }
    }

    /// <summary>Host data: recorder 1 at 127.0.0.1:port (admin/admin) and the cameras given as
    /// (number, name, camera type); camera i gets ObjectID i + 1.</summary>
    public static void Load(int port, params (int number, string name, int type)[] cameras)
    {
        var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<StandInData>\n");
        // RemotePort and LivePort both get the same port number.
        xml.Append("<Object Type=\"CalmeLio.Common.HDVR.Objects.HDVRVideoServer\"><Property Name=\"ObjectID\" Type=\"Int32\">1</Property>")
           .Append("<Property Name=\"Name\">Recorder-" + port + "</Property><Property Name=\"Enabled\" Type=\"Boolean\">true</Property>")
           .Append("<Property Name=\"IPAddress\">" + Ip + "</Property><Property Name=\"RemotePort\" Type=\"Int32\">" + port + "</Property>")
           .Append("<Property Name=\"LivePort\" Type=\"Int32\">" + port + "</Property><Property Name=\"UserID\">admin</Property>")
           .Append("<Property Name=\"Password\">admin</Property></Object>\n");
        // Camera ObjectIDs are positions, not numbers: Load(25001, (3, "Door", 1)) gives camera
        // ObjectID 1 with Number 3, and ServerID 1 ties it to the recorder.
        for (int i = 0; i < cameras.Length; i++)
        {
            xml.Append("<Object Type=\"CalmeLio.Common.HDVR.Objects.HDVRVideoCamera\"><Property Name=\"ObjectID\" Type=\"Int32\">" + (i + 1) + "</Property>")
               .Append("<Property Name=\"Name\">" + cameras[i].name + "</Property><Property Name=\"Enabled\" Type=\"Boolean\">true</Property>")
               .Append("<Property Name=\"ServerID\" Type=\"Int32\">1</Property><Property Name=\"IPAddress\">" + Ip + "</Property>")
               .Append("<Property Name=\"Number\" Type=\"Int32\">" + cameras[i].number + "</Property>")
               .Append("<Property Name=\"CameraType\" Type=\"Int32\">" + cameras[i].type + "</Property>")
               .Append("<Property Name=\"Template\" Type=\"Boolean\">false</Property></Object>\n");
        }
        xml.Append("</StandInData>\n");
        // One file per port, overwritten if the port comes up again; ConnectToServer then loads
        // the host data from it.
        string file = Path.Combine(Path.GetTempPath(), "hdvr-client-test-" + port + ".xml");
        File.WriteAllText(file, xml.ToString());
        ClientServerConnection.Instance.ConnectToServer(file);
    }

    public static void Drop(int port) { evapi_standin_drop(Ip, port); }

    public static string State(int port)
    {
        // The native call may fill at most 16384 characters; its return value is ignored, so the
        // result is whatever text was written into the buffer.
        var buffer = new StringBuilder(16384);
        evapi_standin_state(Ip, port, buffer, buffer.Capacity);
        return buffer.ToString();
    }

    /// <summary>The stand-in's log lines of this recorder.</summary>
    public static string[] Log(int port)
    {
        // Before anything has been logged, the file may not exist; that case yields no lines
        // rather than an exception.
        if (!File.Exists(LogFile))
            return new string[0];
        // The trailing space in the prefix keeps lines of port 25001 out of the result for port
        // 2500.
        return File.ReadAllLines(LogFile).Where(l => l.StartsWith("evapicwrap " + Ip + ":" + port + " ")).ToArray();
    }
}
