/*
 * Sits between the session layer and the application: incoming DES and DEC packets are parsed by
 * their leading 16-bit type into message objects and handed to the callback given at construction,
 * and outgoing messages are serialized and passed down. Liveness of each heartbeat sender is
 * tracked in a shared table, guarded by one lock. Heartbeat arrivals raise online changes, and a
 * timer started in Start raises offline changes when a sender goes quiet. Whenever a device is
 * reported online again, its received-packet IDs are cleared in the session layer, so packets from
 * a restarted device are not filtered out as duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using System.Threading;
using System.Diagnostics;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public sealed class PresentationLayerHandler
    {
        /// <summary>
        /// DEC host numbers above this are skipped when packet IDs are cleared after a DEC online
        /// report.
        /// </summary>
        private const int _MaxDecIP = 240;
        /// <summary>
        /// A sender whose last heartbeat is more than this many seconds old is reported offline.
        /// </summary>
        private const int _HeartbeatTimeoutSecond = 3;
        /// <summary>
        /// Passed to Timer as its period, which Timer reads in milliseconds.
        /// </summary>
        private  const int _CheckHeartTimerInterval = 2;
        // The first two octets of the DES and DEC addresses (appSetting PelnoLixDeviceNetwork).
        public static string DeviceNetwork = System.Configuration.ConfigurationManager.AppSettings["PelnoLixDeviceNetwork"] ?? "192.168.";
        private MessageReceivedCallBack _messageReceivedCallBack;
        private readonly SessionLayerHandler _sessionLayerHandler;
        private Timer _checkHeartTimer;
        public SessionLayerHandler SessionLayerHandler { get { return _sessionLayerHandler; } }
        /// <summary>
        /// Last heartbeat time per sender IP. A null value marks a sender already reported offline,
        /// so each online or offline change is raised only once. The receive path and the timer
        /// thread both use it, so every access locks on this dictionary.
        /// </summary>
        private readonly Dictionary<string, DateTime?> _lastHeartbeatTimeList = new Dictionary<string, DateTime?>();

        public PresentationLayerHandler(MessageReceivedCallBack messageReceivedCallBack)
        {
            _messageReceivedCallBack = messageReceivedCallBack;
            _sessionLayerHandler =
                new SessionLayerHandler(ReceivedDataFromDES, ReceivedDataFromDEC, ReceivedHeartbeat);

        }

        public void Start()
        {
            _sessionLayerHandler.Start();
            // A due time of 0 runs the first scan at once. Stop disposes this timer, so Start must
            // run before Stop.
            _checkHeartTimer = new Timer(CheakHeartbeat, null, 0, _CheckHeartTimerInterval);
        }

        public void Stop()
        {
            _sessionLayerHandler.Stop();
            _checkHeartTimer.Dispose();
        }

        public void SendMessageToDEC(ISentMessage message)
        {
            CommunicationTrace.WriteLine("To be sent message:\n" + Helper.AllPropertiesToString(message));
            _sessionLayerHandler.SendToDec(message.IPAddress, message.ToBytes());
        }

        public void SendMessageToDES(ISentMessage message)
        {
            CommunicationTrace.WriteLine("To be sent message:\n" + Helper.AllPropertiesToString(message));
            _sessionLayerHandler.SendToDes(message.IPAddress, message.ToBytes());
        }

        private void ReceivedDataFromDES(PacketReceivedEventArgs args)
        {
            ProcessReceivedPacket(args);
        }

        private void ReceivedDataFromDEC(PacketReceivedEventArgs args)
        {
            ProcessReceivedPacket(args);
        }

        private void ProcessReceivedPacket(PacketReceivedEventArgs args)
        {
            // The first two bytes are read as a 16-bit type in the platform's byte order.
            var type = (PacketType)(BitConverter.ToInt16(args.Data, 0));
            IReceivedMessage message = null;
            string ipAdress = args.IPEndPoint.Address.ToString();

            
            switch (type)
            {
                case PacketType.DecOnline:
                    message = DecOnlineMessage.Parse(args.Data, ipAdress);
                    //此处会拦截重新上线DEC的重复包数据,以确保重启DEC之后能能正常对其进行通讯
                    DecOnlineMessage decOnlineMessage = message as DecOnlineMessage;
                    // Every listed host number up to _MaxDecIP is cleared, whatever its bool
                    // value. With the default network, third part 3 and key 17 give 192.168.3.17.
                    foreach (KeyValuePair<int, bool> decIndex in decOnlineMessage.DecOnlineDictionary)
                    {
                        if (decIndex.Key <= _MaxDecIP)
                        {
                            string decIp = DeviceNetwork + decOnlineMessage.ThirdPartDECIPAddress + "." + decIndex.Key;
                            _sessionLayerHandler.ClearReceivedPacketIDsByIP(decIp);
                        }
                    }
                    break;
                case PacketType.Audit:
                    message = DecAuditMessage.Parse(args.Data, ipAdress);
                    break;
                case PacketType.PinCode:
                    message = PinCodeMessage.Parse(args.Data, ipAdress);
                    break;
                case PacketType.SegmentInforResponse:
                    message = SegmentResponseMessage.Parse(args.Data, ipAdress);
                    break;
                default:
                    // An unknown type is still acknowledged before the exception goes up to the
                    // caller.
                    _sessionLayerHandler.ReplyAck(args.Socket, args.IPEndPoint, args.PacketID, 3);
                    throw new Exception("Not Supported Packet Type: " + type);
            }
            OnReceivedMessage(message);
        }

        private void ReceivedHeartbeat(BytesReceivedEventArgs args)
        {
            lock (_lastHeartbeatTimeList)
            {
                string ip = args.IPEndPoint.Address.ToString();
                // A first heartbeat adds the sender and reports it online. A later heartbeat
                // reports online only if the timer has already nulled its entry.
                if (!_lastHeartbeatTimeList.ContainsKey(ip))
                {
                    _lastHeartbeatTimeList.Add(ip, DateTime.Now);
                    RaiseDesOnlineMessage(ip, true);
                }
                else
                {
                    if (_lastHeartbeatTimeList[ip] == null)
                    {
                        RaiseDesOnlineMessage(ip, true);
                    }
                    _lastHeartbeatTimeList[ip] = DateTime.Now;
                }
            }
        }

        private void CheakHeartbeat(object ob)
        {
            try{
                lock (_lastHeartbeatTimeList)
                {
                    // The keys are copied first, because setting a value through the indexer would
                    // invalidate an enumerator over the live key collection.
                    string[] ips = _lastHeartbeatTimeList.Keys.ToArray();
                    foreach (string ip in ips)
                    {
                        if (_lastHeartbeatTimeList[ip] != null)
                        {
                            var timeSpan = DateTime.Now - (DateTime)_lastHeartbeatTimeList[ip];
                            // Example: last beat at t=0 s and a scan at t=3.5 s gives 3.5 > 3, so
                            // the entry is nulled and offline is raised once. Later scans skip the
                            // entry until a new heartbeat arrives.
                            if (timeSpan.TotalSeconds > _HeartbeatTimeoutSecond)
                            {
                                _lastHeartbeatTimeList[ip] = null;
                                RaiseDesOnlineMessage(ip, false);
                            }
                        }                       
                    }
                }
            }catch(Exception ex){
                // Exceptions, including ones thrown from the callback, are logged here instead of
                // escaping on the timer thread.
                CommunicationTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Called for both online and offline changes, so IDs are cleared on offline too. The
        /// callback runs while the caller still holds the heartbeat lock.
        /// </summary>
        private void RaiseDesOnlineMessage(string ipAdress, bool isOnline)
        {
            //当检查到DES重新上线之后,清除Client中的一些过滤IP过滤集合中对应Ip的Packet数据,以便DES重启之后能够继续通讯
            _sessionLayerHandler.ClearReceivedPacketIDsByIP(ipAdress);
            var message = new DesOnlineChangeMessage
                              {IPAddress = ipAdress, IsOnline = isOnline};
            OnReceivedMessage(message);
        }

        /// <summary>
        /// Every incoming message, whether parsed or created here, passes through this method to
        /// the constructor-supplied callback.
        /// </summary>
        private void OnReceivedMessage(IReceivedMessage message)
        {
            CommunicationTrace.WriteLine("Received message:\n" + Helper.AllPropertiesToString(message));
            _messageReceivedCallBack(message);
        }

    }
}
