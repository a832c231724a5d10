/*
 * Carries one received packet: its payload, its numeric ID, and the socket and endpoint it came
 * from.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer
{
    public class PacketReceivedEventArgs : EventArgs
    {

        public Socket Socket { get; set; }

        public int PacketID { get; set; }

        public byte[] Data { get; set; }

        public IPEndPoint IPEndPoint { get; set; }

    }
}
