using System;
using System.Net;
using System.Net.Sockets;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelnoLix.Driver.Tests
{
    /// <summary>
    /// A UDP socket on 127.0.0.1 playing one device end in the tests: sends session packets to the
    /// driver and receives what the driver sends, with a timeout.
    /// </summary>
    internal sealed class DeviceSocket : IDisposable
    {
        public readonly Socket Socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        public DeviceSocket()
        {
            Socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            Socket.ReceiveTimeout = 3000;
        }

        public int Port { get { return ((IPEndPoint)Socket.LocalEndPoint).Port; } }

        public static int FreePort()
        {
            using (var device = new DeviceSocket())
            {
                return device.Port;
            }
        }

        /// <summary>
        /// Points the session layer's settings at 127.0.0.1: driver ports free, device ports those
        /// of the given sockets.
        /// </summary>
        public static void Configure(DeviceSocket des, DeviceSocket dec)
        {
            SessionLayerHandler.LocalAddress = "127.0.0.1";
            SessionLayerHandler.DriverDesPort = FreePort();
            SessionLayerHandler.DriverDecPort = FreePort();
            SessionLayerHandler.HeartbeatPort = FreePort();
            SessionLayerHandler.HeartbeatGroup = null;
            SessionLayerHandler.DesPort = des.Port;
            SessionLayerHandler.DecPort = dec.Port;
        }

        public void Send(int port, byte version, byte kind, int packetId, byte[] data)
        {
            var packet = new byte[SessionLayerHandler.HeaderLength + data.Length];
            packet[0] = version;
            packet[1] = kind;
            BitConverter.GetBytes(packetId).CopyTo(packet, 2);
            data.CopyTo(packet, SessionLayerHandler.HeaderLength);
            Socket.SendTo(packet, new IPEndPoint(IPAddress.Loopback, port));
        }

        /// <summary>Next datagram, or null after the timeout.</summary>
        public byte[] Receive(int timeout = 20000)
        {
            Socket.ReceiveTimeout = timeout;
            var buffer = new byte[65536];
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                int count = Socket.ReceiveFrom(buffer, ref remote);
                var bytes = new byte[count];
                Array.Copy(buffer, bytes, count);
                return bytes;
            }
            catch (SocketException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            Socket.Close();
        }
    }
}
