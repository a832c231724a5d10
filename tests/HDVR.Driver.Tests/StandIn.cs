using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace HDVR.Driver.Tests
{
    /// <summary>
    /// Test access to the control calls of the evapicwrap stand-in (stubs/evapicwrap): queue recorder
    /// events, set the version, drop connections, read the recorder's state.
    /// </summary>
    static class StandIn
    {
        [DllImport("evapicwrap")] static extern int evapi_standin_queue_event(string ip, int port, int param, int value, uint camera, long utc);
        [DllImport("evapicwrap")] static extern int evapi_standin_set_version(string ip, int port, string version);
        [DllImport("evapicwrap")] static extern int evapi_standin_drop(string ip, int port);
        [DllImport("evapicwrap")] static extern int evapi_standin_state(string ip, int port, StringBuilder buffer, int length);

        public const string Ip = "127.0.0.1";

        static int _nextPort = new Random().Next(20000, 30000);

        /// <summary>A free port of its own per test (below 32768: the driver passes ports as short), so
        /// each test gets a fresh simulated recorder.</summary>
        public static short FreePort()
        {
            for (;;)
            {
                int port = System.Threading.Interlocked.Increment(ref _nextPort);
                try
                {
                    var listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return (short)port;
                }
                catch (SocketException)
                {
                }
            }
        }

        public static void QueueEvent(int port, int param, int value, uint camera, DateTime utc)
        {
            evapi_standin_queue_event(Ip, port, param, value, camera, (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
        }

        public static void SetVersion(int port, string version) { evapi_standin_set_version(Ip, port, version); }

        public static void Drop(int port) { evapi_standin_drop(Ip, port); }

        public static string State(int port)
        {
            var buffer = new StringBuilder(16384);
            evapi_standin_state(Ip, port, buffer, buffer.Capacity);
            return buffer.ToString();
        }
    }
}
