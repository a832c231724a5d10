using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CalmeLio.Common.RENBELIX.Common;
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.HardwareInterface.RENBELIX.Communication;
using CalmeLio.HardwareInterface.RENBELIX.HardwareInterface;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using Xunit;

namespace RENBELIX.Driver.Tests
{
    /// <summary>
    /// Slips of the first commit that gave wrong results, each mended in place.
    /// </summary>
    public class SlipTests
    {
        /// <summary>
        /// Has no members of its own and only serves as the command processor the layer is given.
        /// </summary>
        private class Quiet : NoOpCommandProcessor
        {
        }

        [Fact]
        public void LateReplyToAResentCommandDoesNotReleaseTheNextCommand()
        {
            using (var panel = new PanelSocket())
            {
                var layer = new PresentationLayerHandler(new Quiet(), new TcpPhysicalLayerHandler(IPAddress.Loopback, panel.Port), false, 10000);
                layer.Start();
                try
                {
                    // The first try is answered late: both tries get their 500.
                    var first = Task.Run(() => layer.CommandOutputControl(1, 2));
                    // The same frame arrives twice, the second time within 4 s, because the first
                    // try has no reply yet.
                    Assert.Equal("02012F5", panel.Next());
                    Assert.Equal("02012F5", panel.Next(4000));
                    var ack = "500020" + PanelSocket.Checksum("500020") + "\r\n";
                    // Both acks go out in one write, so the second one is waiting on the socket
                    // after the first command completes.
                    panel.SendRaw(ack + ack);
                    Assert.True(first.Wait(5000) && first.Result);
                    // Gives the layer time to read the extra ack before the next command starts.
                    System.Threading.Thread.Sleep(300);

                    // The next command waits for its own reply and is sent once.
                    var second = Task.Run(() => layer.CommandOutputControl(1, 3));
                    Assert.Equal("02013F6", panel.Next());
                    string again;
                    // Nothing more may reach the panel within 1 s of the second command's frame.
                    Assert.False(panel.Received.TryTake(out again, 1000), "sent again without waiting: " + again);
                    panel.Send("500020");
                    Assert.True(second.Wait(5000) && second.Result);
                }
                finally
                {
                    layer.Dispose();
                }
            }
        }

        [Fact]
        public void AutoSyncOnComingOnlineSeesThePartitionArmedByTheStatusReply()
        {
            using (var panel = new PanelStandIn(0, "1:1-4"))
            using (var driver = new Driver(Driver.Panel(1, panel.Port).Replace("\"IsAutoSync\" Type=\"Boolean\">false", "\"IsAutoSync\" Type=\"Boolean\">true"), Driver.Partition(1, 1, 1)))
            {
                panel.Type("65210");
                driver.Connect();
                // The second status request follows the auto-sync decision.
                Driver.WaitFor(() => panel.Received.Count(f => f == "001") >= 2, "second status request", 30000);
                Assert.Equal(RENBELIXPartitionArmedStatus.AwayArmed, Driver.FindPartition(1, 1).ArmedStatus);
                // No frame starting with "070" may have been sent, even though auto-sync is on.
                Assert.DoesNotContain(panel.Received, f => f.StartsWith("070"));
            }
        }
    }
}
