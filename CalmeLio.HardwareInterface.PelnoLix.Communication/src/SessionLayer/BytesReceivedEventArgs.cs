/*
 * Carries a received byte buffer together with the socket and remote endpoint it came from, plus a
 * callback and a broadcast-group flag.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer
{
    public class BytesReceivedEventArgs : EventArgs
    {
        public Socket Socket { get; set; }

        public byte[] Bytes { get; set; }

        public IPEndPoint IPEndPoint { get; set; }

        public BytesReceivedCallBack BytesReceivedCallBack { get; set; }

        public bool NeedJoinBroadcastGroup { get; set; }
    }
}
