/*
 * Drives the session layer over loopback UDP, with two DeviceSocket helpers playing a DES and a
 * DEC. Each packet has a header made of an ICD version byte, a packet type byte and a 4-byte
 * packet id, with the payload from HeaderLength. Received data packets are acknowledged and handed
 * up once per id and address; sent ones are resent until acknowledged. A last test runs the
 * presentation layer over the same path and checks decoded messages, acknowledgement result bytes
 * and DES heartbeat tracking. Each handler is started before sending and stopped in finally, which
 * releases its sockets for the next test.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using CalmeLio.HardwareInterface.PelnoLix.Communication;
using CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using Xunit;

namespace PelnoLix.Driver.Tests
{
    public class SessionLayerTests
    {
        [Fact]
        public void ReceivedPacketIsHandedUpOnceAckedAndFollowsTheDevicesICDVersion()
        {
            using (var des = new DeviceSocket())
            using (var dec = new DeviceSocket())
            {
                DeviceSocket.Configure(des, dec);
                var received = new BlockingCollection<PacketReceivedEventArgs>();
                int versionChanges = 0;
                // Only the first callback, for received packets, is used here; the other two are
                // left empty.
                var session = new SessionLayerHandler(received.Add, a => { }, a => { });
                session.ICDVersionChanged += (s, e) => versionChanges++;
                session.Start();
                try
                {
                    // The second argument is the header's ICD version byte; the session takes the
                    // device's version from it, so 1 here gives Version1.
                    des.Send(SessionLayerHandler.DriverDesPort, 1, SessionLayerHandler.DataPacket, 7, new byte[] { 21, 0, 9 });
                    PacketReceivedEventArgs args;
                    Assert.True(received.TryTake(out args, 20000));
                    Assert.Equal(7, args.PacketID);
                    Assert.Equal(new byte[] { 21, 0, 9 }, args.Data);
                    Assert.Equal(ICDVersion.Version1, session.ICDVersion);
                    // The change away from the initial version raises ICDVersionChanged once.
                    Assert.Equal(1, versionChanges);
                    byte[] ack = des.Receive();
                    // The ack echoes version 1, the ack type and id 7 as four bytes, then a result
                    // byte of 0.
                    Assert.Equal(new byte[] { 1, SessionLayerHandler.AckPacket, 7, 0, 0, 0, 0 }, ack);

                    // The same id again (the device missed the ack) is acknowledged, not handed up.
                    des.Send(SessionLayerHandler.DriverDesPort, 1, SessionLayerHandler.DataPacket, 7, new byte[] { 21, 0, 9 });
                    Assert.Equal(SessionLayerHandler.AckPacket, des.Receive()[1]);
                    // The 300 ms wait only has to show that nothing arrives.
                    Assert.False(received.TryTake(out args, 300));

                    // After the id memory of that address is cleared (device restarted) it counts again.
                    session.ClearReceivedPacketIDsByIP("127.0.0.1");
                    // The same id 7 with header version 2 is handed up as new, and the version
                    // switch raises the event a second time.
                    des.Send(SessionLayerHandler.DriverDesPort, 2, SessionLayerHandler.DataPacket, 7, new byte[] { 22, 0 });
                    Assert.True(received.TryTake(out args, 20000));
                    Assert.Equal(ICDVersion.Version2, session.ICDVersion);
                    Assert.Equal(2, versionChanges);
                }
                finally
                {
                    session.Stop();
                }
            }
        }

        [Fact]
        public void SentPacketIsResentUntilAcknowledgedAndReportedWhenNeverAcknowledged()
        {
            using (var des = new DeviceSocket())
            using (var dec = new DeviceSocket())
            {
                DeviceSocket.Configure(des, dec);
                var errors = new BlockingCollection<Exception>();
                // Received packets are ignored here; only errors reported through ErrorOccur are
                // collected.
                var session = new SessionLayerHandler(a => { }, a => { }, a => { });
                session.ErrorOccur += (s, e) => errors.Add(e.GetException());
                session.Start();
                try
                {
                    // Acknowledged after the first resend: no further copies.
                    session.SendToDec("127.0.0.1", new byte[] { 24, 0, 1 });
                    byte[] first = dec.Receive();
                    Assert.Equal(SessionLayerHandler.DataPacket, first[1]);
                    // The payload follows the header unchanged, and the id read from bytes 2 to 5
                    // is echoed in the ack below.
                    Assert.Equal(new byte[] { 24, 0, 1 }, first.Skip(SessionLayerHandler.HeaderLength).ToArray());
                    int packetId = BitConverter.ToInt32(first, 2);
                    // Within 20 seconds the same bytes, id included, arrive again because no ack
                    // has come yet.
                    Assert.Equal(first, dec.Receive(20000));
                    // The ack goes from the DEC helper to the driver's DEC port, the side the
                    // packet came from.
                    dec.Send(SessionLayerHandler.DriverDecPort, 2, SessionLayerHandler.AckPacket, packetId, new byte[] { 0 });
                    // 1.5 seconds of silence shows that resending stopped after the ack.
                    Assert.Null(dec.Receive(1500));

                    // Never acknowledged: sent three times, then dropped and reported.
                    session.SendToDes("127.0.0.1", new byte[] { 48, 0, 2 });
                    // The first send and two resends reach the DES; after the third unacknowledged
                    // copy the session reports a TimeoutException instead of sending again.
                    Assert.NotNull(des.Receive());
                    Assert.NotNull(des.Receive(20000));
                    Assert.NotNull(des.Receive(20000));
                    Exception error;
                    Assert.True(errors.TryTake(out error, 20000));
                    Assert.IsType<TimeoutException>(error);
                    Assert.Null(des.Receive(1500));
                }
                finally
                {
                    session.Stop();
                }
            }
        }

        [Fact]
        public void PresentationLayerDecodesPacketsAcksUnsupportedTypesAndTurnsHeartbeatsIntoDesOnlineAndOffline()
        {
            using (var des = new DeviceSocket())
            using (var dec = new DeviceSocket())
            {
                DeviceSocket.Configure(des, dec);
                var messages = new BlockingCollection<IReceivedMessage>();
                var presentation = new PresentationLayerHandler(messages.Add);
                presentation.Start();
                try
                {
                    var decOnline = new byte[35];
                    decOnline[0] = (byte)PacketType.DecOnline;
                    // Byte 2 is the third-party DEC address and byte 3 a bit set of online DECs:
                    // 0x06 sets bits 1 and 2, so DECs 1 and 2 are online.
                    decOnline[2] = 4;
                    decOnline[3] = 0x06;
                    des.Send(SessionLayerHandler.DriverDesPort, 2, SessionLayerHandler.DataPacket, 1, decOnline);
                    IReceivedMessage message;
                    Assert.True(messages.TryTake(out message, 20000));
                    var online = Assert.IsType<DecOnlineMessage>(message);
                    Assert.Equal(4, online.ThirdPartDECIPAddress);
                    Assert.Equal(new[] { 1, 2 }, online.DecOnlineDictionary.Where(x => x.Value).Select(x => x.Key));
                    // The ack's result byte after the header is 0 for a decoded packet.
                    Assert.Equal(0, des.Receive()[SessionLayerHandler.HeaderLength]);

                    // Type 99 is not decoded: it is still acknowledged, with result 3, and no
                    // message is handed up.
                    dec.Send(SessionLayerHandler.DriverDecPort, 2, SessionLayerHandler.DataPacket, 2, new byte[] { 99, 0 });
                    Assert.Equal(3, dec.Receive()[SessionLayerHandler.HeaderLength]);

                    // One datagram to the heartbeat port marks the DES at the sender's address
                    // online; as no further heartbeats follow, it later goes offline, which gives
                    // two change messages.
                    des.Socket.SendTo(new byte[] { 1 }, new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, SessionLayerHandler.HeartbeatPort));
                    Assert.True(messages.TryTake(out message, 20000));
                    var change = Assert.IsType<DesOnlineChangeMessage>(message);
                    Assert.True(change.IsOnline);
                    Assert.Equal("127.0.0.1", change.IPAddress);
                    Assert.True(messages.TryTake(out message, 20000));
                    Assert.False(((DesOnlineChangeMessage)message).IsOnline);
                }
                finally
                {
                    presentation.Stop();
                }
            }
        }
    }
}
