/*
 * Plays the DES and the DEC for the client tests against the real server component. The
 * constructor points the static session and presentation settings at loopback ports and then
 * connects. BringOnline starts a heartbeat timer and reports the DEC online. Expect reads what the
 * driver sends to either socket, acknowledging each data packet and, when segments are given,
 * answering a segment request from the DES. The settings are static and each Driver overwrites
 * them. Dispose stops the heartbeats before it shuts the component down and closes both sockets.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using CalmeLio.HardwareInterface.PelnoLix.HardwareInterface;

namespace PelnoLix.Client.Tests
{
    /// <summary>
    /// The PelnoLix server component loaded in-process (as the client host loads it), its session
    /// layer pointed at two UDP sockets on 127.0.0.1 that play the DES and the DEC (free ports):
    /// they send heartbeats and the DEC online bitmap, acknowledge what the driver sends and answer
    /// segment requests. Disposing shuts the component down.
    /// </summary>
    sealed class Driver : IDisposable
    {
        /// <summary>
        /// Both sockets are bound in the field initialisers, so their ports are already known when
        /// the constructor copies them into the session settings.
        /// </summary>
        public readonly Socket Des = Open();
        public readonly Socket Dec = Open();
        public readonly PelnoLixServerComponent Component = new PelnoLixServerComponent();
        Timer _heartbeats;
        /// <summary>
        /// Last packet id sent; Interlocked.Increment makes the first id 1 and keeps ids distinct
        /// between the test thread and others.
        /// </summary>
        int _packetId;

        public Driver()
        {
            // These settings must be in place before Connect, which starts the driver on them.
            SessionLayerHandler.LocalAddress = "127.0.0.1";
            // The driver's own ports come from FreePort; the device ports are those of the two
            // sockets bound here.
            SessionLayerHandler.DriverDesPort = FreePort();
            SessionLayerHandler.DriverDecPort = FreePort();
            SessionLayerHandler.HeartbeatPort = FreePort();
            SessionLayerHandler.HeartbeatGroup = null;
            SessionLayerHandler.DesPort = Port(Des);
            SessionLayerHandler.DecPort = Port(Dec);
            // Matches the 127.0.x addresses used by the test data.
            PresentationLayerHandler.DeviceNetwork = "127.0.";
            Component.Connect();
        }

        static Socket Open()
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Port 0 lets the system pick a free loopback port.
            socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            return socket;
        }

        static int Port(Socket socket) { return ((IPEndPoint)socket.LocalEndPoint).Port; }

        /// <summary>
        /// Binds a throwaway socket and closes it again, so the driver can bind the port number it
        /// returns.
        /// </summary>
        static int FreePort()
        {
            using (Socket socket = Open())
                return Port(socket);
        }

        /// <summary>
        /// Header layout: byte 0 is the version, always 2 here, and byte 1 is the packet kind.
        /// Bytes 2-5 hold the packet id in BitConverter byte order, and the presentation data
        /// starts at HeaderLength.
        /// </summary>
        void Send(Socket from, int port, byte kind, int packetId, byte[] data)
        {
            var packet = new byte[SessionLayerHandler.HeaderLength + data.Length];
            packet[0] = 2;
            packet[1] = kind;
            BitConverter.GetBytes(packetId).CopyTo(packet, 2);
            data.CopyTo(packet, SessionLayerHandler.HeaderLength);
            from.SendTo(packet, new IPEndPoint(IPAddress.Loopback, port));
        }

        public void SendFromDes(byte[] data)
        {
            Send(Des, SessionLayerHandler.DriverDesPort, SessionLayerHandler.DataPacket, Interlocked.Increment(ref _packetId), data);
        }

        /// <summary>The DES (heartbeats from 127.0.0.1, its second address) and the DEC 127.0.0.1 come online.</summary>
        public void BringOnline()
        {
            // Sent every 500 ms from the first tick at 0, from the Des socket to the driver's
            // heartbeat port.
            _heartbeats = new Timer(s => Des.SendTo(new byte[] { 2, 0 }, new IPEndPoint(IPAddress.Loopback, SessionLayerHandler.HeartbeatPort)), null, 0, 500);
            var bitmap = new byte[35];
            // Byte 3 set to 0x02 is the same value that DriverRun.DecOnline(true) uses to report
            // the DEC online.
            bitmap[0] = (byte)PacketType.DecOnline;
            bitmap[3] = 0x02;
            SendFromDes(bitmap);
        }

        /// <summary>The presentation data of the next packet of this type the device receives (each
        /// data packet acknowledged); a segment request is answered with the given segments first.</summary>
        public byte[] Expect(Socket device, int type, int timeout = 20000, int[][] segments = null)
        {
            // The deadline covers the whole loop, so skipped packets don't extend the wait.
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            var buffer = new byte[65536];
            while (DateTime.Now < end)
            {
                // Each receive waits only for the time left, but at least 1 ms, because a
                // ReceiveTimeout of 0 would wait forever.
                device.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds);
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int count;
                // A timeout surfaces as a SocketException and ends the wait with null.
                try { count = device.ReceiveFrom(buffer, ref remote); }
                catch (SocketException) { return null; }
                // Acks and other non-data packets are skipped without an answer.
                if (buffer[1] != SessionLayerHandler.DataPacket)
                    continue;
                int port = device == Des ? SessionLayerHandler.DriverDesPort : SessionLayerHandler.DriverDecPort;
                // Every data packet is acknowledged before its type is checked, so the driver also
                // sees acks for packets the test skips. The ack carries the packet's own id from
                // bytes 2-5 and goes to the driver port of the receiving device.
                Send(device, port, SessionLayerHandler.AckPacket, BitConverter.ToInt32(buffer, 2), new byte[] { 0 });
                byte[] data = buffer.Skip(SessionLayerHandler.HeaderLength).Take(count - SessionLayerHandler.HeaderLength).ToArray();
                // Type 48 is the segment request; data[2] is copied into the reply as the
                // requester, and the reply is sent from the DES.
                if (data[0] == 48 && segments != null)
                    SendFromDes(SegmentReply(segments, data[2]));
                if (data[0] == type)
                    return data;
            }
            return null;
        }

        /// <summary>
        /// Builds 7 header bytes plus one 32-byte (256-bit) mask per segment. For each floor, bit
        /// (byte)floor is set, so -1 becomes bit 255. Example: segments {1,2} and {-1} give 71
        /// bytes, with byte 7 = 0x06 and byte 70 = 0x80.
        /// </summary>
        static byte[] SegmentReply(int[][] segments, byte requester)
        {
            var reply = new byte[7 + 32 * segments.Length];
            BitConverter.GetBytes((short)PacketType.SegmentInforResponse).CopyTo(reply, 0);
            // Byte 3 holds the segment count.
            reply[3] = (byte)segments.Length;
            reply[4] = requester;
            reply[5] = 1;
            reply[6] = 1;
            for (int i = 0; i < segments.Length; i++)
            {
                var bits = new BitArray(256);
                foreach (int floor in segments[i])
                    bits.Set((byte)floor, true);
                bits.CopyTo(reply, 7 + i * 32);
            }
            return reply;
        }

        public void Dispose()
        {
            // The heartbeats stop first, so no further timer callback sends on the Des socket
            // while it is being closed. The component then shuts down before its peers' sockets
            // close.
            if (_heartbeats != null)
                _heartbeats.Dispose();
            Component.Shutdown();
            Des.Close();
            Dec.Close();
        }
    }
}
