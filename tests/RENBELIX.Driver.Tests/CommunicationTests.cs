/*
 * Runs the driver's presentation layer over a real loopback TCP link against a PanelSocket and
 * checks the wire format in both directions. Each test builds a Recorder and a
 * PresentationLayerHandler through Start. It then plays the panel, reading frames with panel.Next
 * and writing replies with Send or SendRaw, and checks the command's result, the layer's
 * OnlineStatus and the callbacks the Recorder queued. Every test disposes the layer in a finally
 * block before the using block closes the socket.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Threading.Tasks;
using CalmeLio.HardwareInterface.RENBELIX.Communication;
using Xunit;

namespace RENBELIX.Driver.Tests
{
    /// <summary>
    /// The link and presentation layers of 011 against a socket the test holds.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>
        /// Turns each callback these tests watch into one string, such as "ZoneAlarm 1 5", in a
        /// thread-safe queue, so a test can assert the order in which the layer raised them;
        /// callbacks it does not override are not recorded.
        /// </summary>
        private class Recorder : NoOpCommandProcessor
        {
            public readonly BlockingCollection<string> Calls = new BlockingCollection<string>();
            public override void OnlineStatusChanged(OnlineStatus onlineStatus) { Calls.Add("Online " + onlineStatus); }
            public override void ZoneAlarm(int partition, int zone) { Calls.Add("ZoneAlarm " + partition + " " + zone); }
            public override void ZoneOpen(int zone) { Calls.Add("ZoneOpen " + zone); }
            public override void PartitionArmed(int partition, ArmMode armMode) { Calls.Add("Armed " + partition + " " + armMode); }
            public override void UserOpening(int partition, string userCode) { Calls.Add("Opening " + partition + " " + userCode); }
            public override void LCDUpdate(int lineNumber, int columnNumber, int messageLength, string message) { Calls.Add("LCD " + message); }
            public override void CodeRequest(int partition, int codeLength) { Calls.Add("Code " + partition + " " + codeLength); }

            public string Next()
            {
                string call;
                // Waits up to 20 seconds for the next recorded call and fails with "no callback"
                // if none arrives, so a missing callback fails the test instead of hanging it.
                Assert.True(Calls.TryTake(out call, 20000), "no callback");
                return call;
            }
        }

        private static PresentationLayerHandler Start(PanelSocket panel, Recorder recorder, int checkOnlineInterval = 10000)
        {
            // Connects to the loopback port the PanelSocket listens on; checkOnlineInterval is
            // passed straight through, and the silent-panel test gives 0 in place of the default
            // 10000.
            var layer = new PresentationLayerHandler(recorder, new TcpPhysicalLayerHandler(IPAddress.Loopback, panel.Port), false, checkOnlineInterval);
            layer.Start();
            return layer;
        }

        [Fact]
        public void CommandIsFramedWithChecksumAndAcknowledged()
        {
            using (var panel = new PanelSocket())
            {
                var recorder = new Recorder();
                var layer = Start(panel, recorder);
                try
                {
                    // Runs on a worker task so the test thread stays free to read the frame and
                    // reply before it checks the task's bool result.
                    var sent = Task.Run(() => layer.PartitionArmControl_WithCode(1, "1234"));
                    // Command 033, partition 1, code 1234 padded with 00, then the checksum: the
                    // ASCII bytes of 0331123400 add to 497, which wraps in a byte to 241, that is
                    // F1.
                    Assert.Equal("0331123400F1", panel.Next());
                    // Reply code 500 carrying 033, the command being acknowledged; Send appends
                    // the checksum and CRLF.
                    panel.Send("500033");
                    Assert.True(sent.Wait(20000) && sent.Result);
                    Assert.Equal(OnlineStatus.Online, layer.OnlineStatus);
                    Assert.Equal("Online Online", recorder.Next());
                }
                finally
                {
                    layer.Dispose();
                }
            }
        }

        [Fact]
        public void ErrorReplyIsNotResentAndKeepsThePanelOnline()
        {
            using (var panel = new PanelSocket())
            {
                var layer = Start(panel, new Recorder());
                try
                {
                    var sent = Task.Run(() => layer.CommandOutputControl(1, 2));
                    // The bytes of 02012 add to 245, so the checksum is F5.
                    Assert.Equal("02012F5", panel.Next());
                    // The panel answers with code 501 instead of acknowledging the command.
                    panel.Send("501");
                    Assert.True(sent.Wait(20000));
                    Assert.False(sent.Result);
                    Assert.Equal(OnlineStatus.Online, layer.OnlineStatus);
                    string again;
                    // Half a second with no further frame shows that the command was not sent
                    // again after the error reply.
                    Assert.False(panel.Received.TryTake(out again, 500));
                }
                finally
                {
                    layer.Dispose();
                }
            }
        }

        [Fact]
        public void SilentPanelGetsThreeTriesAndGoesOffline()
        {
            using (var panel = new PanelSocket())
            {
                var layer = Start(panel, new Recorder(), 0);
                try
                {
                    var sent = Task.Run(() => layer.StatusRequest());
                    // Status request 001 with checksum 91 (48+48+49 = 145 = 0x91); the panel never
                    // answers, so the same frame must arrive three times before the task ends with
                    // false.
                    Assert.Equal("00191", panel.Next());
                    Assert.Equal("00191", panel.Next(20000));
                    Assert.Equal("00191", panel.Next(20000));
                    Assert.True(sent.Wait(20000));
                    Assert.False(sent.Result);
                    Assert.Equal(OnlineStatus.Offline, layer.OnlineStatus);
                }
                finally
                {
                    layer.Dispose();
                }
            }
        }

        [Fact]
        public void ReceivedFramesAreSplitCheckedAndParsed()
        {
            using (var panel = new PanelSocket())
            {
                var recorder = new Recorder();
                var layer = Start(panel, recorder);
                try
                {
                    // a frame split over two writes, preceded by a time stamp that the checksum leaves out
                    var zoneAlarm = "6011005";
                    // The first write carries the time stamp and only 6011, so the layer must hold
                    // the partial frame until the rest arrives.
                    panel.SendRaw("12:30:01 " + zoneAlarm.Substring(0, 4));
                    // The remainder 005, the checksum of the whole 6011005 and CRLF complete the
                    // frame: code 601, partition 1, zone 005.
                    panel.SendRaw(zoneAlarm.Substring(4) + PanelSocket.Checksum(zoneAlarm) + "\r\n");
                    Assert.Equal("ZoneAlarm 1 5", recorder.Next());

                    // bad and lower-case checksums are dropped; two frames in one write both count
                    panel.SendRaw("60900100\r\n");
                    // The bytes of 90311 do add to 0xFE, so only the lower-case spelling makes
                    // this frame fail; the 609 frame above carries 00 where its bytes add to 0x30.
                    panel.SendRaw("9031" + "1" + "fe\r\n");
                    // Code 652 for partition 1 with mode digit 1, then code 750 for partition 1
                    // and user 1234, both in a single send.
                    panel.SendRaw("6521" + "1" + PanelSocket.Checksum("65211") + "\r\n" + "75011234" + PanelSocket.Checksum("75011234") + "\r\n");
                    // The arm is the next recorded call, so no ZoneOpen from the bad 609 frame
                    // came before it.
                    Assert.Equal("Armed 1 Stay", recorder.Next());
                    Assert.Equal("Opening 1 1234", recorder.Next());

                    // Code 901 with 00032 ahead of a 32-character text; the recorder keeps only
                    // the message, which must keep its padding spaces.
                    panel.Send("90100032Enter Section   ---             ");
                    Assert.Equal("LCD Enter Section   ---             ", recorder.Next());
                    // Code 900, partition 1, code length 4.
                    panel.Send("90014");
                    Assert.Equal("Code 1 4", recorder.Next());
                    // Code 609 carrying zone 003, this time with a valid checksum, gives ZoneOpen
                    // 3.
                    panel.Send("609003");
                    Assert.Equal("ZoneOpen 3", recorder.Next());
                }
                finally
                {
                    layer.Dispose();
                }
            }
        }
    }
}
