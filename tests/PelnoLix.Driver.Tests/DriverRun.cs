using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using CalmeLio.HardwareInterface.PelnoLix.HardwareInterface;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;

namespace PelnoLix.Driver.Tests
{
    /// <summary>
    /// One run of the driver as the host starts it: the host stand-in loaded with a copy of
    /// examples/data/pelnolix.xml (the DDS storing the ICD version given), the session layer pointed
    /// at two device sockets on 127.0.0.1, PelnoLixServerComponent connected; disposing shuts it down.
    /// </summary>
    internal sealed class DriverRun : IDisposable
    {
        public readonly DeviceSocket Des = new DeviceSocket();
        public readonly DeviceSocket Dec = new DeviceSocket();
        public readonly PelnoLixServerComponent Component = new PelnoLixServerComponent();
        private readonly string _file = Path.Combine(Path.GetTempPath(), "pelnolix-test-" + Guid.NewGuid() + ".xml");
        private readonly int _journalStart;
        private int _packetId;
        private Timer _heartbeats;

        static DriverRun()
        {
            // The host stand-in calls back on pool threads; under CPU load Mono's pool adds threads
            // only slowly, so those the driver holds would delay the others: they are made ready at once.
            ThreadPool.SetMinThreads(64, 64);
        }

        public DriverRun(string icdVersion = "2")
        {
            File.WriteAllText(_file, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pelnolix.xml"))
                                         .Replace("\"ICDVersion\">2<", "\"ICDVersion\">" + icdVersion + "<"));
            ClientServerConnection.Instance.ConnectToServer(_file);
            DeviceSocket.Configure(Des, Dec);
            PresentationLayerHandler.DeviceNetwork = "127.0.";
            _journalStart = Journaling.Entries.Count;
            Component.Connect();
        }

        public static ClientServerConnection Host { get { return ClientServerConnection.Instance; } }

        public List<JournalEntry> Journal { get { return Journaling.Entries.Skip(_journalStart).ToList(); } }

        public static T Find<T>(int id) where T : class
        {
            return Host.FindObject(typeof(T), id, false) as T;
        }

        public static bool WaitFor(Func<bool> condition, int timeout = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(timeout);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        public void StartHeartbeats()
        {
            _heartbeats = new Timer(state => Des.Socket.SendTo(new byte[] { 2, 0 }, new IPEndPoint(IPAddress.Loopback, SessionLayerHandler.HeartbeatPort)), null, 0, 500);
        }

        public void StopHeartbeats()
        {
            _heartbeats.Dispose();
        }

        /// <summary>A data packet (ICD version 2) from the DES or the DEC to the driver.</summary>
        public void SendFromDes(byte[] data, byte version = 2)
        {
            Des.Send(SessionLayerHandler.DriverDesPort, version, SessionLayerHandler.DataPacket, Interlocked.Increment(ref _packetId), data);
        }

        public void SendFromDec(byte[] data)
        {
            Dec.Send(SessionLayerHandler.DriverDecPort, 2, SessionLayerHandler.DataPacket, Interlocked.Increment(ref _packetId), data);
        }

        public static byte[] DecOnline(bool online)
        {
            var data = new byte[35];
            data[0] = (byte)PacketType.DecOnline;
            data[3] = (byte)(online ? 0x02 : 0);
            return data;
        }

        /// <summary>DES online by heartbeat, then the DEC 127.0.0.1 reported online by the DES.</summary>
        public void BringOnline()
        {
            StartHeartbeats();
            SendFromDes(DecOnline(true));
            WaitFor(() => Find<CalmeLio.Common.PelnoLix.Objects.TelmerioDEC>(1).OnlineStatus == CalmeLio.Common.PelnoLix.Objects.TelmerioOnlineStatus.Online);
        }

        /// <summary>The presentation data of the next packet of this type the device receives (each
        /// data packet acknowledged), or null after the timeout.</summary>
        public byte[] Expect(DeviceSocket device, int type, int timeout = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(timeout);
            while (DateTime.Now < end)
            {
                byte[] packet = device.Receive((int)Math.Max(1, (end - DateTime.Now).TotalMilliseconds));
                if (packet == null)
                {
                    return null;
                }
                if (packet[1] != SessionLayerHandler.DataPacket)
                {
                    continue;
                }
                int port = device == Des ? SessionLayerHandler.DriverDesPort : SessionLayerHandler.DriverDecPort;
                device.Send(port, 2, SessionLayerHandler.AckPacket, BitConverter.ToInt32(packet, 2), new byte[] { 0 });
                if (packet[SessionLayerHandler.HeaderLength] == type)
                {
                    return packet.Skip(SessionLayerHandler.HeaderLength).ToArray();
                }
            }
            return null;
        }

        /// <summary>The floors of the 32-byte mask at offset.</summary>
        public static List<int> Floors(byte[] data, int offset)
        {
            return SegmentResponseMessage.GetSegment(data.Skip(offset).Take(32).ToArray())[1];
        }

        public void Dispose()
        {
            if (_heartbeats != null)
            {
                _heartbeats.Dispose();
            }
            Component.Shutdown();
            Des.Dispose();
            Dec.Dispose();
            File.Delete(_file);
        }
    }
}
