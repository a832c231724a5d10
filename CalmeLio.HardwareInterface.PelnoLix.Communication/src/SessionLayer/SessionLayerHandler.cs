/*
 * Runs the driver's UDP traffic with the DES and DEC devices. Start binds three sockets and gives
 * each one a background thread that reads datagrams and hands them to a callback. DES and DEC
 * datagrams go through ReceivedPacket, which settles acknowledgements against the unacknowledged
 * list that Send fills, drops repeated packet ids, and passes the payload to the callback given to
 * the constructor. Heartbeat datagrams go straight to their own callback, with no parsing and no
 * acknowledgement. Send records each packet before writing it and starts a timer that calls Resend
 * until the entry is gone. Receive threads, resend timers and callers share the two id
 * collections, each guarded by locking it, and the _running flag; ErrorOccur reports failures from
 * any of them.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer
{
    /// <summary>
    /// Gets each raw datagram with its socket and sender; ReceiveLoop calls it on that socket's
    /// receive thread.
    /// </summary>
    public delegate void BytesReceivedCallBack(BytesReceivedEventArgs args);

    /// <summary>
    /// Gets each data packet once per packet id, as the payload without the header; it runs on the
    /// receive thread before the acknowledgement is sent.
    /// </summary>
    public delegate void PacketReceivedCallBack(PacketReceivedEventArgs args);

    /// <summary>
    /// UDP session layer to the DES and DEC devices. Every packet starts with a 6-byte header:
    /// byte 0 the sender's ICD version, byte 1 the kind (0 data, 1 acknowledgement), bytes 2 to 5
    /// the packet id (Int32, little-endian). A data packet carries the presentation data after the
    /// header; an acknowledgement carries its code in byte 6 (0 accepted, 3 unsupported type) and
    /// goes back to the endpoint the packet came from. Sent packets are resent until acknowledged,
    /// received ones are filtered by packet id per sender address. Heartbeats are raw datagrams on
    /// their own port, joined to a multicast group when one is set. The ICD version follows the
    /// version the devices write into their data packets.
    /// </summary>
    public class SessionLayerHandler
    {
        public const byte DataPacket = 0;
        public const byte AckPacket = 1;
        public const int HeaderLength = 6;
        /// <summary>
        /// With 1000 ms and 3 sends, a packet goes out at 0, 1 and 2 seconds and is reported lost
        /// at about 3 seconds.
        /// </summary>
        private const int _ResendInterval = 1000;
        private const int _MaxSendTimes = 3;
        private const int _MaxPacketsInList = 100;

        // The ports and addresses of the device network, from the appSettings of the same names.
        public static string LocalAddress = ConfigurationManager.AppSettings["PelnoLixLocalAddress"] ?? "0.0.0.0";
        /// <summary>
        /// These are read when the class is first used. An unset key gives 0, and a non-numeric
        /// value makes int.Parse throw, which surfaces as a TypeInitializationException.
        /// </summary>
        public static int DriverDesPort = ReadPort("PelnoLixDriverDesPort");
        public static int DriverDecPort = ReadPort("PelnoLixDriverDecPort");
        public static int HeartbeatPort = ReadPort("PelnoLixHeartbeatPort");
        /// <summary>
        /// Null or empty means the heartbeat socket does not join a multicast group.
        /// </summary>
        public static string HeartbeatGroup = ConfigurationManager.AppSettings["PelnoLixHeartbeatGroup"];
        public static int DesPort = ReadPort("PelnoLixDesPort");
        public static int DecPort = ReadPort("PelnoLixDecPort");

        private readonly PacketReceivedCallBack _desCallBack;
        private readonly PacketReceivedCallBack _decCallBack;
        private readonly BytesReceivedCallBack _heartbeatCallBack;
        private readonly ReceivedPacketIDDict _receivedPacketIds = new ReceivedPacketIDDict(_MaxPacketsInList);
        /// <summary>
        /// Packets sent and not yet acknowledged, keyed by address and packet id; Send, Resend and
        /// ReceivedPacket lock on it.
        /// </summary>
        private readonly UnAckedMessageDict _unAckedMessages = new UnAckedMessageDict();
        private Socket _desSocket;
        private Socket _decSocket;
        private Socket _heartbeatSocket;
        /// <summary>
        /// Volatile because the receive threads and resend timers read it while Start and Stop
        /// write it; false makes both of them stop.
        /// </summary>
        private volatile bool _running;
        /// <summary>
        /// Shared by DES and DEC sends and incremented atomically, so concurrent sends never get
        /// the same id.
        /// </summary>
        private int _lastPacketId;

        public event EventHandler ICDVersionChanged;

        public event EventHandler<ErrorEventArgs> ErrorOccur;

        /// <summary>Set by the driver to the version it has stored; then follows the devices.</summary>
        public ICDVersion ICDVersion { get; set; }

        public SessionLayerHandler(PacketReceivedCallBack desCallBack, PacketReceivedCallBack decCallBack,
                                   BytesReceivedCallBack heartbeatCallBack)
        {
            _desCallBack = desCallBack;
            _decCallBack = decCallBack;
            _heartbeatCallBack = heartbeatCallBack;
        }

        private static int ReadPort(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? 0 : int.Parse(value);
        }

        public void Start()
        {
            // Only the device-side ports are required; a driver or heartbeat port left at 0 makes
            // Bind take a port the system picks.
            if (DesPort == 0 || DecPort == 0)
            {
                throw new ConfigurationErrorsException("PelnoLixDesPort and PelnoLixDecPort must be set.");
            }
            // Set before the threads start; otherwise ReceiveLoop would see false and exit at
            // once.
            _running = true;
            _desSocket = Open(DriverDesPort, ReceivedFromDes, false);
            _decSocket = Open(DriverDecPort, ReceivedFromDec, false);
            _heartbeatSocket = Open(HeartbeatPort, _heartbeatCallBack, !string.IsNullOrEmpty(HeartbeatGroup));
        }

        public void Stop()
        {
            // Cleared before the sockets close, so the blocked ReceiveFrom throws and ReceiveLoop
            // breaks on the flag instead of reporting an error. Pending resend timers dispose
            // themselves on their next tick.
            _running = false;
            foreach (Socket socket in new[] { _desSocket, _decSocket, _heartbeatSocket })
            {
                if (socket != null)
                {
                    socket.Close();
                }
            }
        }

        public void SendToDec(string ip, byte[] data)
        {
            // Needs Start to have run, because the socket it writes through is created there.
            Send(_decSocket, ip, DecPort, data);
        }

        public void SendToDes(string ip, byte[] data)
        {
            Send(_desSocket, ip, DesPort, data);
        }

        public void ClearReceivedPacketIDsByIP(string ip)
        {
            lock (_receivedPacketIds)
            {
                _receivedPacketIds.ClearByIP(ip);
            }
        }

        /// <summary>
        /// The code is cast to a byte, so only its low 8 bits are sent. ReceivedPacket passes the
        /// socket the packet came in on, so the ack leaves from the port the device sent to.
        /// </summary>
        public void ReplyAck(Socket socket, IPEndPoint ipEndPoint, int packetId, int code)
        {
            byte[] ack = BuildPacket(AckPacket, packetId, new[] { (byte)code });
            socket.SendTo(ack, ipEndPoint);
        }

        private byte[] BuildPacket(byte kind, int packetId, byte[] data)
        {
            var packet = new byte[HeaderLength + data.Length];
            // ICDVersion is 0 until it is set or learned from a device, and that 0 is then written
            // as the version byte.
            packet[0] = (byte)ICDVersion;
            packet[1] = kind;
            // Written in host byte order, matching BitConverter.ToInt32 in ReceivedPacket; on a
            // little-endian machine, id 258 gives bytes 02 01 00 00.
            BitConverter.GetBytes(packetId).CopyTo(packet, 2);
            data.CopyTo(packet, HeaderLength);
            return packet;
        }

        private Socket Open(int port, BytesReceivedCallBack callBack, bool needJoinBroadcastGroup)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(IPAddress.Parse(LocalAddress), port));
            var channel = new BytesReceivedEventArgs
                              {
                                  Socket = socket,
                                  BytesReceivedCallBack = callBack,
                                  NeedJoinBroadcastGroup = needJoinBroadcastGroup
                              };
            if (channel.NeedJoinBroadcastGroup)
            {
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership,
                                       new MulticastOption(IPAddress.Parse(HeartbeatGroup)));
            }
            // One background thread per socket, so open sockets do not keep the process alive.
            var thread = new Thread(ReceiveLoop) { IsBackground = true, Name = "PelnoLix receive " + port };
            thread.Start(channel);
            return socket;
        }

        private void ReceiveLoop(object state)
        {
            var channel = (BytesReceivedEventArgs)state;
            // 65536 bytes fits any UDP datagram. Each datagram is copied out because the next
            // receive reuses the buffer.
            var buffer = new byte[65536];
            while (_running)
            {
                try
                {
                    EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    // ReceiveFrom blocks, and the callback below runs on this thread, so the next
                    // datagram on this socket is read only after the callback returns.
                    int count = channel.Socket.ReceiveFrom(buffer, ref remote);
                    var bytes = new byte[count];
                    Array.Copy(buffer, bytes, count);
                    channel.BytesReceivedCallBack(new BytesReceivedEventArgs
                                                      {
                                                          Socket = channel.Socket,
                                                          Bytes = bytes,
                                                          IPEndPoint = (IPEndPoint)remote,
                                                          BytesReceivedCallBack = channel.BytesReceivedCallBack,
                                                          NeedJoinBroadcastGroup = channel.NeedJoinBroadcastGroup
                                                      });
                }
                catch (Exception ex)
                {
                    if (!_running)
                    {
                        break;
                    }
                    // Any failure, including an exception thrown by the callback, is reported, and
                    // the loop keeps reading.
                    OnError(ex);
                }
            }
        }

        private void ReceivedFromDes(BytesReceivedEventArgs args)
        {
            ReceivedPacket(args, _desCallBack);
        }

        private void ReceivedFromDec(BytesReceivedEventArgs args)
        {
            ReceivedPacket(args, _decCallBack);
        }

        /// <summary>
        /// An acknowledgement ends the resending of its packet. A data packet is handed up once per
        /// packet id and acknowledged after it was handled; a repeated id is only acknowledged again.
        /// </summary>
        private void ReceivedPacket(BytesReceivedEventArgs args, PacketReceivedCallBack callBack)
        {
            byte[] bytes = args.Bytes;
            if (bytes.Length < HeaderLength)
            {
                // ReceiveLoop catches this and reports it through ErrorOccur; no acknowledgement
                // is sent.
                throw new Exception("Packet too short from " + args.IPEndPoint);
            }
            string ip = args.IPEndPoint.Address.ToString();
            int packetId = BitConverter.ToInt32(bytes, 2);
            // Acks are told apart by byte 1 alone; any other value is handled as data.
            if (bytes[1] == AckPacket)
            {
                lock (_unAckedMessages)
                {
                    _unAckedMessages.Remove(ip, packetId);
                }
                // A bare 6-byte ack counts as accepted. A nonzero code such as 3 is reported after
                // the resending has already ended.
                if (bytes.Length > HeaderLength && bytes[HeaderLength] != 0)
                {
                    OnError(new Exception("Packet " + packetId + " refused by " + ip + " with code " + bytes[HeaderLength]));
                }
                return;
            }

            // The version is read from every data packet, repeated ones included.
            SetICDVersion(bytes[0]);
            bool isDuplicate;
            // The check and the add happen under one lock, so a packet id is handed up at most
            // once even if two threads check the same address.
            lock (_receivedPacketIds)
            {
                isDuplicate = _receivedPacketIds.Contains(ip, packetId);
                if (!isDuplicate)
                {
                    _receivedPacketIds.Add(ip, packetId);
                }
            }
            // If the callback throws, the acknowledgement below is skipped, but the id is already
            // recorded. The device's resend is then acknowledged without being handed up again.
            if (!isDuplicate)
            {
                var data = new byte[bytes.Length - HeaderLength];
                Array.Copy(bytes, HeaderLength, data, 0, data.Length);
                callBack(new PacketReceivedEventArgs
                             {
                                 Socket = args.Socket,
                                 PacketID = packetId,
                                 Data = data,
                                 IPEndPoint = args.IPEndPoint
                             });
            }
            // Sent for new and repeated packets alike, so a device whose first ack was lost stops
            // resending.
            ReplyAck(args.Socket, args.IPEndPoint, packetId, 0);
        }

        private void SetICDVersion(byte version)
        {
            // Values other than 1 and 2, including 0, leave the version unchanged. Example: with
            // Version1 stored, a packet with byte 2 sets Version2 and raises ICDVersionChanged
            // once; later packets with 2 raise nothing.
            var icdVersion = (ICDVersion)version;
            if ((icdVersion == ICDVersion.Version1 || icdVersion == ICDVersion.Version2) && icdVersion != ICDVersion)
            {
                ICDVersion = icdVersion;
                CommunicationTrace.WriteLine("ICD version " + icdVersion, TraceLevel.Info);
                EventHandler handler = ICDVersionChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Sends once now and again every _ResendInterval ms until acknowledged; after _MaxSendTimes
        /// sends the packet is dropped and reported through ErrorOccur.
        /// </summary>
        private void Send(Socket socket, string ip, int port, byte[] data)
        {
            var endPoint = new IPEndPoint(IPAddress.Parse(ip), port);
            int packetId = Interlocked.Increment(ref _lastPacketId);
            string key = UnAckedMessageDict.GetKey(ip, packetId);
            var resendData = new ResendData
                                 {
                                     Socket = socket,
                                     Packet = BuildPacket(DataPacket, packetId, data),
                                     IP = ip,
                                     Port = port,
                                     SendTimes = 1
                                 };
            // Recorded before the first SendTo, so an ack that arrives at once finds the entry to
            // remove.
            lock (_unAckedMessages)
            {
                _unAckedMessages.Add(ip, packetId, resendData);
            }
            socket.SendTo(resendData.Packet, endPoint);

            // Declared before it is assigned so the callback can dispose its own timer; the first
            // tick comes after _ResendInterval, by which time the assignment is done.
            Timer timer = null;
            timer = new Timer(state => Resend(key, packetId, timer), null, _ResendInterval, _ResendInterval);
        }

        private void Resend(string key, int packetId, Timer timer)
        {
            try
            {
                ResendData resendData = null;
                lock (_unAckedMessages)
                {
                    // The entry is gone once an ack has removed it or the limit was reached. In
                    // that case, or after Stop, the timer is disposed.
                    if (_running && _unAckedMessages.ContainsKey(key))
                    {
                        resendData = _unAckedMessages[key];
                        // SendTimes counts every send, including the first. The first two ticks
                        // raise it from 1 to 2 and from 2 to 3 and resend; the third tick drops
                        // the packet.
                        if (resendData.SendTimes >= _MaxSendTimes)
                        {
                            _unAckedMessages.Remove(resendData.IP, packetId);
                            OnError(new TimeoutException("Packet " + packetId + " to " + resendData.IP + " not acknowledged"));
                            resendData = null;
                        }
                        else
                        {
                            resendData.SendTimes++;
                        }
                    }
                }
                if (resendData == null)
                {
                    timer.Dispose();
                    return;
                }
                CommunicationTrace.WriteLine("Resend " + key + " #" + resendData.SendTimes);
                // Sent outside the lock, so a slow socket does not hold up Send or ReceivedPacket.
                resendData.Socket.SendTo(resendData.Packet, new IPEndPoint(IPAddress.Parse(resendData.IP), resendData.Port));
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        /// <summary>
        /// Traced before the event is raised, so errors are logged even when nothing subscribes.
        /// </summary>
        private void OnError(Exception ex)
        {
            CommunicationTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            EventHandler<ErrorEventArgs> handler = ErrorOccur;
            if (handler != null)
            {
                handler(this, new ErrorEventArgs(ex));
            }
        }
    }
}
