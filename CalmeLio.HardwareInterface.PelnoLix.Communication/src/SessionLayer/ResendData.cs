/*
 * Groups what a resend needs: the socket, the packet bytes, the destination IP and port, and a
 * send count.
 */
using System.Net.Sockets;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer
{
    internal class ResendData
    {
        public Socket Socket { get; set; }
        public byte[] Packet { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public int SendTimes { get; set; }
    }
}
