// A stand-in for the PelnoLix elevator dispatch devices: one DES and its DECs on 127.0.0.1,
// speaking the session layer (UDP, 6-byte header, acknowledgements, resends) and the
// presentation-layer messages of 015 to the driver. The DES sends heartbeats every second, reports
// its DECs in an online bitmap when the driver first contacts it (segment update), every 30 s and on
// request, keeps the segments and floor tables the driver sends and answers segment requests from
// them. Every packet from the driver is acknowledged and printed. A typed line injects a device
// message (type "help").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;

namespace PelnoLixDispatch
{
    internal static class Program
    {
        private static string[] _args;
        private static byte _icdVersion;
        private static IPEndPoint _driverDes;
        private static IPEndPoint _driverDec;
        private static IPEndPoint _driverHeartbeat;
        private static Socket _desSocket;
        private static readonly Dictionary<string, Socket> _decSockets = new Dictionary<string, Socket>();
        private static readonly Dictionary<string, bool> _decOnline = new Dictionary<string, bool>();
        private static readonly SortedDictionary<int, List<int>> _segments = new SortedDictionary<int, List<int>>();
        private static bool _segmentEnabled = true;
        private static volatile bool _heartbeatOn = true;
        private static int _lastPacketId;
        private static readonly Dictionary<int, byte[]> _unAcked = new Dictionary<int, byte[]>();
        // Packet ids received in the last seconds (the driver resends within 3 s; after a restart
        // it counts from 1 again).
        private static readonly Dictionary<string, DateTime> _seen = new Dictionary<string, DateTime>();
        private static readonly object _lock = new object();
        private static Timer _decOnlineTimer;

        private static string Setting(string key)
        {
            string arg = _args.FirstOrDefault(a => a.StartsWith(key + "="));
            return arg != null ? arg.Substring(key.Length + 1) : ConfigurationManager.AppSettings[key];
        }

        private static void Main(string[] args)
        {
            _args = args;
            _icdVersion = byte.Parse(Setting("ICDVersion"));
            IPAddress driver = IPAddress.Parse(Setting("DriverAddress"));
            _driverDes = new IPEndPoint(driver, int.Parse(Setting("PelnoLixDriverDesPort")));
            _driverDec = new IPEndPoint(driver, int.Parse(Setting("PelnoLixDriverDecPort")));
            _driverHeartbeat = new IPEndPoint(driver, int.Parse(Setting("PelnoLixHeartbeatPort")));

            _desSocket = Open(Setting("DesAddress"), int.Parse(Setting("PelnoLixDesPort")), "DES");
            foreach (string ip in Setting("DecAddresses").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                _decSockets[ip] = Open(ip, int.Parse(Setting("PelnoLixDecPort")), "DEC " + ip);
                _decOnline[ip] = true;
            }
            Console.WriteLine("dispatch stand-in: ICD version {0}, DES {1}, DECs {2}, driver {3}", _icdVersion,
                              _desSocket.LocalEndPoint, string.Join(" ", _decSockets.Values.Select(s => s.LocalEndPoint)), driver);

            new Thread(HeartbeatLoop) { IsBackground = true }.Start();
            _decOnlineTimer = new Timer(state => SendDecOnline(), null, 30000, 30000);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    Command(line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }
        }

        private static Socket Open(string ip, int port, string name)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(IPAddress.Parse(ip), port));
            new Thread(() => ReceiveLoop(socket, name)) { IsBackground = true }.Start();
            return socket;
        }

        private static void Command(string[] words)
        {
            if (words.Length == 0)
            {
                return;
            }
            string dec = _decSockets.Keys.First();
            switch (words[0])
            {
                case "audit":
                    // audit <credential> <destination floor> [car] [door] [direction or fault] [group]
                    var audit = new byte[35];
                    BitConverter.GetBytes((short)PacketType.Audit).CopyTo(audit, 0);
                    Encoding.UTF8.GetBytes(words[1]).CopyTo(audit, 2);
                    BitConverter.GetBytes((int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).CopyTo(audit, 18);
                    BitConverter.GetBytes((int)TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes).CopyTo(audit, 22);
                    audit[31] = Arg(words, 3);
                    audit[34] = Arg(words, 4);
                    audit[32] = Arg(words, 5);
                    audit[30] = words.Length > 6 ? byte.Parse(words[6]) : (byte)1;
                    audit[33] = unchecked((byte)sbyte.Parse(words[2]));
                    Send(_decSockets[dec], _driverDec, audit);
                    break;
                case "pin":
                    // pin <digits>
                    var pin = new byte[3 + words[1].Length];
                    BitConverter.GetBytes((short)PacketType.PinCode).CopyTo(pin, 0);
                    pin[2] = (byte)words[1].Length;
                    for (int i = 0; i < words[1].Length; i++)
                    {
                        pin[3 + i] = (byte)(words[1][i] - '0');
                    }
                    Send(_decSockets[dec], _driverDec, pin);
                    break;
                case "dec":
                    // dec <ip> on|off
                    lock (_lock)
                    {
                        _decOnline[words[1]] = words[2] == "on";
                    }
                    SendDecOnline();
                    break;
                case "decs":
                    SendDecOnline();
                    break;
                case "heartbeat":
                    _heartbeatOn = words[1] == "on";
                    break;
                case "version":
                    _icdVersion = byte.Parse(words[1]);
                    break;
                case "raw":
                    // raw des|dec <hex bytes of the presentation data>
                    byte[] raw = words.Skip(2).Select(h => Convert.ToByte(h, 16)).ToArray();
                    if (words[1] == "des")
                    {
                        Send(_desSocket, _driverDes, raw);
                    }
                    else
                    {
                        Send(_decSockets[dec], _driverDec, raw);
                    }
                    break;
                default:
                    Console.WriteLine("commands: audit <credential> <floor> [car] [door] [direction] [group] | pin <digits> | " +
                                      "dec <ip> on|off | decs | heartbeat on|off | version 1|2 | raw des|dec <hex bytes>");
                    break;
            }
        }

        private static byte Arg(string[] words, int index)
        {
            return words.Length > index ? byte.Parse(words[index]) : (byte)0;
        }

        private static void HeartbeatLoop()
        {
            while (true)
            {
                if (_heartbeatOn)
                {
                    _desSocket.SendTo(new byte[] { _icdVersion, 0 }, _driverHeartbeat);
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The bitmap of the DECs on the DES's subnet: byte 2 the third octet, bit k of bytes 3 to
        /// 34 set when DEC a.b.n.k is online.
        /// </summary>
        private static void SendDecOnline()
        {
            var data = new byte[35];
            BitConverter.GetBytes((short)PacketType.DecOnline).CopyTo(data, 0);
            var bits = new BitArray(256);
            lock (_lock)
            {
                foreach (var dec in _decOnline)
                {
                    byte[] octets = IPAddress.Parse(dec.Key).GetAddressBytes();
                    data[2] = octets[2];
                    bits.Set(octets[3], dec.Value);
                }
            }
            bits.CopyTo(data, 3);
            Send(_desSocket, _driverDes, data);
        }

        private static void Send(Socket socket, IPEndPoint to, byte[] data)
        {
            int packetId = Interlocked.Increment(ref _lastPacketId);
            byte[] packet = Packet(SessionLayerHandler.DataPacket, packetId, data);
            lock (_lock)
            {
                _unAcked[packetId] = packet;
            }
            socket.SendTo(packet, to);
            Console.WriteLine("-> {0} packet {1}: {2}", to, packetId, Describe(data));
            ThreadPool.QueueUserWorkItem(state =>
            {
                for (int i = 1; i < 3; i++)
                {
                    Thread.Sleep(1000);
                    lock (_lock)
                    {
                        if (!_unAcked.ContainsKey(packetId))
                        {
                            return;
                        }
                    }
                    socket.SendTo(packet, to);
                }
                Thread.Sleep(1000);
                lock (_lock)
                {
                    if (_unAcked.Remove(packetId))
                    {
                        Console.WriteLine("packet {0} not acknowledged", packetId);
                    }
                }
            });
        }

        private static byte[] Packet(byte kind, int packetId, byte[] data)
        {
            var packet = new byte[SessionLayerHandler.HeaderLength + data.Length];
            packet[0] = _icdVersion;
            packet[1] = kind;
            BitConverter.GetBytes(packetId).CopyTo(packet, 2);
            data.CopyTo(packet, SessionLayerHandler.HeaderLength);
            return packet;
        }

        private static void ReceiveLoop(Socket socket, string name)
        {
            var buffer = new byte[65536];
            while (true)
            {
                try
                {
                    EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    int count = socket.ReceiveFrom(buffer, ref remote);
                    if (count < SessionLayerHandler.HeaderLength)
                    {
                        continue;
                    }
                    int packetId = BitConverter.ToInt32(buffer, 2);
                    if (buffer[1] == SessionLayerHandler.AckPacket)
                    {
                        lock (_lock)
                        {
                            _unAcked.Remove(packetId);
                        }
                        Console.WriteLine("<- {0} ack {1} code {2}", remote, packetId, buffer[SessionLayerHandler.HeaderLength]);
                        continue;
                    }
                    var data = new byte[count - SessionLayerHandler.HeaderLength];
                    Array.Copy(buffer, SessionLayerHandler.HeaderLength, data, 0, data.Length);
                    bool first;
                    lock (_lock)
                    {
                        DateTime seen;
                        string key = name + "$" + packetId;
                        first = !_seen.TryGetValue(key, out seen) || DateTime.Now - seen > TimeSpan.FromSeconds(5);
                        _seen[key] = DateTime.Now;
                    }
                    int type = BitConverter.ToInt16(data, 0);
                    bool known = new[] { 24, 25, 48, 50, 51, 52 }.Contains(type);
                    socket.SendTo(Packet(SessionLayerHandler.AckPacket, packetId, new[] { (byte)(known ? 0 : 3) }), remote);
                    if (first)
                    {
                        Console.WriteLine("<- {0} to {1} packet {2} (ICD {3}): {4}", remote, name, packetId, buffer[0], Describe(data));
                        Handle(type, data);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(name + " receive error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// A segment update replaces the stored segments (and reports the DECs, as the DES does on
        /// first contact); a segment request is answered from them.
        /// </summary>
        private static void Handle(int type, byte[] data)
        {
            if (type == 50)
            {
                lock (_lock)
                {
                    _segments.Clear();
                    foreach (var segment in Segments(data, 5, data[2]))
                    {
                        _segments.Add(segment.Key, segment.Value);
                    }
                    _segmentEnabled = data[4] != 0;
                }
                SendDecOnline();
            }
            else if (type == 48)
            {
                byte[] reply;
                lock (_lock)
                {
                    int count = _segments.Count > 0 ? _segments.Keys.Max() : 0;
                    reply = new byte[7 + 32 * count];
                    BitConverter.GetBytes((short)PacketType.SegmentInforResponse).CopyTo(reply, 0);
                    reply[3] = (byte)count;
                    reply[4] = data[2];
                    reply[5] = Convert.ToByte(_segmentEnabled);
                    reply[6] = Convert.ToByte(_segments.Count > 0);
                    foreach (var segment in _segments)
                    {
                        var bits = new BitArray(256);
                        segment.Value.ForEach(floor => bits.Set((byte)floor, true));
                        bits.CopyTo(reply, 7 + (segment.Key - 1) * 32);
                    }
                }
                Send(_desSocket, _driverDes, reply);
            }
        }

        private static SortedDictionary<int, List<int>> Segments(byte[] data, int offset, int count)
        {
            var masks = new byte[32 * count];
            Array.Copy(data, offset, masks, 0, masks.Length);
            return SegmentResponseMessage.GetSegment(masks);
        }

        private static string Floors(byte[] data, int offset)
        {
            return "[" + string.Join(",", Segments(data, offset, 1)[1]) + "]";
        }

        private static string Describe(byte[] data)
        {
            int type = BitConverter.ToInt16(data, 0);
            switch (type)
            {
                case 24:
                    return string.Format("SetDec V1 mode={0} floors={1}", data[2], Floors(data, 3));
                case 51:
                    return string.Format("SetDec V2 pin={0} audit={1} mode={2} front={3} rear={4}", data[2] & 1, (data[2] >> 1) & 1,
                                         data[3], Floors(data, 4), Floors(data, 36));
                case 25:
                    return string.Format("AuthorizedFloor V1 valid={0} mode={1} feature={2} floors={3} default={4}", data[2],
                                         data[11], data[12], Floors(data, 13), (sbyte)data[45]);
                case 52:
                    return string.Format("AuthorizedFloor V2 valid={0} credential={1} mode={2} feature={3} segments={4} front={5} rear={6} default={7} door={8}",
                                         data[2], Encoding.UTF8.GetString(data, 3, 16).TrimEnd('\0'), data[19], data[20], data[21],
                                         Floors(data, 22), Floors(data, 54), (sbyte)data[86], data[87]);
                case 48:
                    return "SegmentRequest requester=" + data[2];
                case 50:
                    return string.Format("SegmentUpdate count={0} enabled={1} segments={2}", data[2], data[4],
                                         string.Join(" ", Segments(data, 5, data[2]).Select(s => s.Key + ":[" + string.Join(",", s.Value) + "]")));
                case (short)PacketType.DecOnline:
                    return string.Format("DecOnline subnet {0} online={1}", data[2],
                                         string.Join(",", DecOnlineMessage.GetDECAddress(data.Skip(3).Take(32).ToArray()).Where(x => x.Value).Select(x => x.Key)));
                case (short)PacketType.Audit:
                    var audit = DecAuditMessage.Parse(data, "");
                    return string.Format("Audit credential={0} group={1} car={2} direction={3} destination={4} door={5}",
                                         audit.CredentialNumber.TrimEnd('\0'), audit.GroupID, audit.CarID, audit.Direction, audit.Destination, audit.Door);
                case (short)PacketType.PinCode:
                    return "PinCode " + PinCodeMessage.Parse(data, "").PinCode;
                case (short)PacketType.SegmentInforResponse:
                    var response = SegmentResponseMessage.Parse(data, "");
                    return string.Format("SegmentInforResponse count={0} readOnly={1} enabled={2} active={3}", response.TotalSegmentCount,
                                         response.ReadOnly, response.Enabled, response.Active);
                default:
                    return "type " + type + " (" + data.Length + " bytes)";
            }
        }
    }
}
