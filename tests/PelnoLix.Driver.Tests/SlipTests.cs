/*
 * Runs the whole driver through the DriverRun helper, with sockets playing the DES and DEC. Three
 * behaviours are checked: a floor mapping edited in the host is used by later card reads, a stored
 * ICD version is used from the first packet sent, and a DES that moves to another address keeps
 * itself and its DECs online.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CalmeLio.Common.PelnoLix.Objects;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using CalmeLio.HardwareInterface.PelnoLix.HardwareInterface;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using Xunit;

namespace PelnoLix.Driver.Tests
{
    /// <summary>
    /// Slips of the first commit that gave wrong results, each mended in place.
    /// </summary>
    public class SlipTests
    {
        [Fact]
        public void EditedFloorMappingIsUsedByTheNextCardRead()
        {
            using (var run = new DriverRun())
            {
                run.BringOnline();
                // The edit reaches the driver asynchronously, so the card read is retried until a
                // type-52 packet carries floor 5 in the mask read at offset 54.
                DriverRun.Host.UpdateObject(new ObjectKey(typeof(TelmerioFloorMapping), 3), new[] { "TelmerioFloorNumber" }, new object[] { 5 });
                Assert.True(DriverRun.WaitFor(() =>
                {
                    DriverRun.Host.CardRead("CardAdmitted", 5, 1);
                    // Each try waits 500 ms for the packet on the DEC socket; null means none
                    // came.
                    byte[] admitted = run.Expect(run.Dec, 52, 500);
                    return admitted != null && DriverRun.Floors(admitted, 54).SequenceEqual(new[] { 5 });
                }));
            }
        }

        [Fact]
        public void StoredIcdVersionIsSpokenFromTheFirstPacket()
        {
            // "1" is the stored ICD version the driver starts with.
            using (var run = new DriverRun("1"))
            {
                // The floor table pushed at start: ICD version 1 in the header, a SetDec V1 (type 24).
                byte[] first = run.Dec.Receive();
                Assert.Equal(new byte[] { 1, SessionLayerHandler.DataPacket, 24 }, new[] { first[0], first[1], first[SessionLayerHandler.HeaderLength] });
            }
        }

        [Fact]
        public void HeartbeatLostOnTheOldAddressLeavesTheDecsOfAnOnlineDesOnline()
        {
            using (var run = new DriverRun())
            using (var primary = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.250"), 0)))
            {
                run.BringOnline();
                // The DES moves from its second address (127.0.0.1) to its primary one.
                using (new Timer(state => primary.Send(new byte[] { 2, 0 }, 2, new IPEndPoint(IPAddress.Loopback, SessionLayerHandler.HeartbeatPort)), null, 0, 500))
                {
                    Assert.True(DriverRun.WaitFor(() => DriverRun.Find<TelmerioDES>(1).CurrentIPAddress == "127.0.0.250"));
                    run.StopHeartbeats();
                    // After 4.5 s with no heartbeats from the old address, both statuses must
                    // still be online because the new address keeps beating.
                    Thread.Sleep(4500);
                    Assert.Equal(TelmerioOnlineStatus.Online, DriverRun.Find<TelmerioDES>(1).OnlineStatus);
                    Assert.Equal(TelmerioOnlineStatus.Online, DriverRun.Find<TelmerioDEC>(1).OnlineStatus);
                }
            }
        }
    }
}
