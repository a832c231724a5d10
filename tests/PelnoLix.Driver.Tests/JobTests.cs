/*
 * Runs the driver's jobs end to end. Each test builds a DriverRun, which connects
 * PelnoLixServerComponent on a fresh copy of the example data, with two loopback sockets acting as
 * DES and DEC. The test then acts through the host (UpdateObject, PersistObject, CardRead,
 * ServiceRequest) or through device packets, and checks the packets the driver sends, the stored
 * objects and the journal. Packets are told apart by their first presentation byte: 48 is a
 * segment request and 50 a segment layout to the DES; 51 is a floor table and 52 a card reply to
 * the DEC. Results are awaited with WaitFor or Expect. Where a packet may be resent after a late
 * ack, a short Expect is repeated until the wanted copy arrives.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using CalmeLio.Common.PelnoLix.Objects;
using CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer;
using CalmeLio.HardwareInterface.PelnoLix.HardwareInterface;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;

namespace PelnoLix.Driver.Tests
{
    /// <summary>
    /// Jobs P1-P10 of the PelnoLix driver, run from PelnoLixServerComponent.Connect() on the example
    /// data (DDS 1, DES 1 at 127.0.0.1, DEC 1 at 127.0.0.1 on reader 1 of elevator 1, person 5 with
    /// floors 2 and 3 of that elevator, mapped to Telmerio floor 1 front and 2 rear).
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Number of host objects of type T matching where, with each ? filled from args; an empty
        /// where counts them all.
        /// </summary>
        private static int Count<T>(string where, params object[] args)
        {
            return DriverRun.Host.FindCollection(typeof(T), where, args).Count;
        }

        [Fact]
        public void P1_ConnectStartsTheProcessorAndShutdownStopsIt()
        {
            // Declared outside the using so its journal can still be read after Dispose.
            DriverRun run;
            using (run = new DriverRun())
            {
                Assert.Contains(run.Journal, e => e.Text.Contains("Started"));
                // Connected but with no heartbeat yet, so DDS and DES are both Offline.
                Assert.Equal(TelmerioDDSOnlineStatus.Offline, DriverRun.Find<TelmerioDDS>(1).OnlineStatus);
                Assert.Equal(TelmerioOnlineStatus.Offline, DriverRun.Find<TelmerioDES>(1).OnlineStatus);
                // The driver sends a floor table to the DEC as soon as it starts.
                Assert.NotNull(run.Expect(run.Dec, 51));
            }
            Assert.Contains(run.Journal, e => e.Text.Contains("Shutdown"));
            // Shutdown leaves the statuses at Unknown.
            Assert.Equal(TelmerioDDSOnlineStatus.Unknown, DriverRun.Find<TelmerioDDS>(1).OnlineStatus);
            Assert.Equal(TelmerioOnlineStatus.Unknown, DriverRun.Find<TelmerioDEC>(1).OnlineStatus);
        }

        [Fact]
        public void P2_DisablingAndEnablingTheDdsStopsAndStartsTheProcessor()
        {
            using (var run = new DriverRun())
            {
                Assert.NotNull(run.Expect(run.Dec, 51));
                // Disabling DDS 1 stops the processor, and both the status and a journal item show
                // it.
                DriverRun.Host.UpdateObject(new ObjectKey(typeof(TelmerioDDS), 1), new[] { "Enabled" }, new object[] { false });
                Assert.True(DriverRun.WaitFor(() => DriverRun.Find<TelmerioDDS>(1).OnlineStatus == TelmerioDDSOnlineStatus.DDSDisabled));
                Assert.Contains(run.Journal, e => e.Items.Values.Contains("DDSDisabled"));

                DriverRun.Host.UpdateObject(new ObjectKey(typeof(TelmerioDDS), 1), new[] { "Enabled" }, new object[] { true });
                // Re-enabling starts it again: a fresh floor table is sent, and the status is
                // Offline because there is no heartbeat.
                Assert.NotNull(run.Expect(run.Dec, 51));
                Assert.Equal(TelmerioDDSOnlineStatus.Offline, DriverRun.Find<TelmerioDDS>(1).OnlineStatus);
                Assert.Contains(run.Journal, e => e.Items.Values.Contains("DDSEnabled"));
            }
        }

        [Fact]
        public void P3_CardReadAtTheElevatorSendsTheAuthorizedFloorsToItsDec()
        {
            using (var run = new DriverRun())
            {
                run.BringOnline();
                // Person 5 presents a card at reader 1, the reader of DEC 1's elevator.
                DriverRun.Host.CardRead("CardAdmitted", 5, 1);
                byte[] admitted = run.Expect(run.Dec, 52);
                // Byte 2 is 1 for admitted, and bytes 3-18 hold the zero-padded credential. The
                // 32-byte front mask at 22 and rear mask at 54 hold the Telmerio floors: 1 front
                // and 2 rear, for floors 2 and 3.
                Assert.Equal(1, admitted[2]);
                Assert.Equal("5", Encoding.UTF8.GetString(admitted, 3, 16).TrimEnd('\0'));
                Assert.Equal(new[] { 1 }, DriverRun.Floors(admitted, 22));
                Assert.Equal(new[] { 2 }, DriverRun.Floors(admitted, 54));

                DriverRun.Host.CardRead("CardRejected", 5, 1);
                // A copy of the first reply resent when its ack came late may come first.
                byte[] rejected = null;
                // Short 500 ms receives are repeated until a reply with byte 2 = 0 arrives,
                // skipping any resent admitted replies.
                Assert.True(DriverRun.WaitFor(() => (rejected = run.Expect(run.Dec, 52, 500)) != null && rejected[2] == 0));
                Assert.Equal(0, rejected[2]);
                Assert.Empty(DriverRun.Floors(rejected, 22));

                // A clearance item whose schedule cannot be found grants nothing; the others still do.
                var item = DriverRun.Find<ClearanceItem>(2);
                // Schedule 9 is not in the data, so this item grants nothing: the rear floor 2
                // goes, and the front floor 1, granted by the other items, stays.
                item.ScheduleID = 9;
                DriverRun.Host.PersistObject(item);
                DriverRun.Host.CardRead("CardAdmitted", 5, 1);
                byte[] partly = null;
                Assert.True(DriverRun.WaitFor(() => (partly = run.Expect(run.Dec, 52, 500)) != null && partly[2] == 1));
                Assert.Equal(new[] { 1 }, DriverRun.Floors(partly, 22));
                Assert.Empty(DriverRun.Floors(partly, 54));

                // A DEC that is not online gets no reply.
                run.SendFromDes(DriverRun.DecOnline(false));
                // The DES reports the DEC offline with byte 3 cleared; once that is stored, a card
                // read gets no reply within one second.
                Assert.True(DriverRun.WaitFor(() => DriverRun.Find<TelmerioDEC>(1).OnlineStatus == TelmerioOnlineStatus.Offline));
                DriverRun.Host.CardRead("CardAdmitted", 5, 1);
                Assert.Null(run.Expect(run.Dec, 52, 1000));
            }
        }

        /// <summary>
        /// Builds a device audit packet: the type at byte 0, the UTF-8 credential from byte 2, then
        /// car at 31, direction at 32, destination at 33 and door at 34. The destination is signed:
        /// -1 is written as 0xFF with unchecked and is expected back as -1.
        /// </summary>
        private static byte[] Audit(string credential, byte car, byte direction, sbyte destination, byte door)
        {
            var audit = new byte[35];
            audit[0] = (byte)PacketType.Audit;
            Encoding.UTF8.GetBytes(credential).CopyTo(audit, 2);
            audit[30] = 1;
            audit[31] = car;
            audit[32] = direction;
            audit[33] = unchecked((byte)destination);
            audit[34] = door;
            return audit;
        }

        [Fact]
        public void P4_DeviceAuditBecomesATelmerioAuditRowAndAJournalEntry()
        {
            using (var run = new DriverRun())
            {
                run.SendFromDec(Audit("5", 2, 0, -1, 0));
                Assert.True(DriverRun.WaitFor(() => Count<TelmerioAudit>("") == 1));
                var audit = DriverRun.Find<TelmerioAudit>(1);
                Assert.Equal(5, audit.PersonnelID);
                Assert.Equal("Ann Example", audit.PersonnelName);
                Assert.Equal(-1, audit.FloorNumber);
                Assert.Equal(2, audit.CarID);
                Assert.Equal("127.0.0.1", audit.DECIPAddress);
                Assert.True(DriverRun.WaitFor(() => run.Journal.Any(e => e.LogType.Contains("PelnoLixDeviceActivity") && e.MessageId == 1)));

                // No car assigned: the direction byte is the fault code, journaled as a rejection.
                run.SendFromDec(Audit("5", 0, 9, 2, 1));
                Assert.True(DriverRun.WaitFor(() => Count<TelmerioAudit>("") == 2));
                // With car 0, direction 9 is read as a fault code, here InvalidCredential, and is
                // journaled with message id 2.
                Assert.Equal(FaultCode.InvalidCredential, DriverRun.Find<TelmerioAudit>(2).DirectionDesignation);
                Assert.True(DriverRun.WaitFor(() => run.Journal.Any(e => e.MessageId == 2 && e.Text.Contains("Invalid credential"))));
            }
        }

        [Fact]
        public void P5_DesHeartbeatKeepsDesDecsAndDdsOnlineAndPushesSegments()
        {
            using (var run = new DriverRun())
            {
                run.BringOnline();
                // Once online, the DES is sent a segment layout.
                Assert.NotNull(run.Expect(run.Des, 50));
                var des = DriverRun.Find<TelmerioDES>(1);
                Assert.Equal(TelmerioOnlineStatus.Online, des.OnlineStatus);
                // The heartbeat source, which is DES 1's second address.
                Assert.Equal("127.0.0.1", des.CurrentIPAddress);
                Assert.Equal(TelmerioDDSOnlineStatus.Online, DriverRun.Find<TelmerioDDS>(1).OnlineStatus);
                Assert.Contains(run.Journal, e => e.Text.Contains("DES 1") && e.Text.Contains("Online"));

                // Without heartbeats the DES times out within 20 seconds; the DDS and the DEC
                // behind it then go Offline too, and this is journaled.
                run.StopHeartbeats();
                Assert.True(DriverRun.WaitFor(() => DriverRun.Find<TelmerioDES>(1).OnlineStatus == TelmerioOnlineStatus.Offline, 20000));
                Assert.True(DriverRun.WaitFor(() => DriverRun.Find<TelmerioDDS>(1).OnlineStatus == TelmerioDDSOnlineStatus.Offline));
                Assert.Equal(TelmerioOnlineStatus.Offline, DriverRun.Find<TelmerioDEC>(1).OnlineStatus);
                Assert.Contains(run.Journal, e => e.Text.Contains("DEC lobby") && e.Text.Contains("Offline"));
            }
        }

        [Fact]
        public void P6_DecOnlineBitmapSetsTheDecStatusAndPushesItsFloorTable()
        {
            using (var run = new DriverRun())
            {
                // The table sent on start is taken here, so the one sent after BringOnline is
                // awaited separately.
                Assert.NotNull(run.Expect(run.Dec, 51));
                run.BringOnline();
                Assert.Equal(TelmerioOnlineStatus.Online, DriverRun.Find<TelmerioDEC>(1).OnlineStatus);
                // A copy of the first table resent when its ack came late may come first.
                byte[] setDec = null;
                // The table sent once the DEC is online carries 2 in byte 2, which tells it apart
                // from the start-up table.
                Assert.True(DriverRun.WaitFor(() => (setDec = run.Expect(run.Dec, 51, 500)) != null && setDec[2] == 2));
                Assert.Equal(2, setDec[2]);
                // Byte 3 is 1; the front mask at 4 holds Telmerio floor 1 and the rear mask at 36
                // holds floor 2.
                Assert.Equal(1, setDec[3]);
                Assert.Equal(new[] { 1 }, DriverRun.Floors(setDec, 4));
                Assert.Equal(new[] { 2 }, DriverRun.Floors(setDec, 36));
                Assert.True(DriverRun.WaitFor(() => run.Journal.Any(e => e.Text.Contains("DEC lobby") && e.Text.Contains("Online"))));
            }
        }

        [Fact]
        public void P7_SegmentsAreReadFromAndWrittenToTheDesAsSegmentOperationAsks()
        {
            using (var run = new DriverRun())
            {
                run.BringOnline();
                var desKey = new ObjectKey(typeof(TelmerioDES), 1);
                // Request makes the driver ask the DES for its segments with a type 48 packet.
                DriverRun.Host.UpdateObject(desKey, new[] { "SegmentOperation" }, new object[] { SegmentOperation.Request });
                Assert.NotNull(run.Expect(run.Des, 48));

                // Two 32-byte segments after the 7-byte header, with byte 3 holding the count 2.
                // Byte 7 = 0x06 sets bits 1 and 2 of the first mask; byte 70 = 0x80 sets bit 255
                // of the second, which is read as floor -1.
                var response = new byte[7 + 64];
                response[0] = (byte)PacketType.SegmentInforResponse;
                response[3] = 2;
                response[5] = 1;
                response[7] = 0x06;
                response[39 + 31] = 0x80;
                run.SendFromDes(response);
                // One read of the DES: both values as the driver stored them together.
                TelmerioDES downloaded = null;
                // Status and count are checked on the same object read, because the driver stores
                // them together.
                Assert.True(DriverRun.WaitFor(() => (downloaded = DriverRun.Find<TelmerioDES>(1)).SegmentOperation == SegmentOperation.Downloaded));
                Assert.Equal(2, downloaded.TotalSegmentCount);
                var segments = DriverRun.Host.FindCollection(typeof(TelmerioSegment), "DESID=?", 1).Cast<TelmerioSegment>().OrderBy(s => s.SegmentNumber).ToList();
                // Each segment's floors are stored as a comma-separated list, in segment order.
                Assert.Equal(new[] { "1,2", "-1" }, segments.Select(s => s.TelmerioFloorList));

                // Update pushes the stored segments back as a type 50 layout, with the count in
                // byte 2 and masks at 5 and 37.
                DriverRun.Host.UpdateObject(desKey, new[] { "SegmentOperation" }, new object[] { SegmentOperation.Update });
                // The layout pushed as the DES came online (empty) may come first, or again when
                // its ack came late: the update is the one with the two segments.
                byte[] update = null;
                Assert.True(DriverRun.WaitFor(() => (update = run.Expect(run.Des, 50, 500)) != null && update[2] == 2));
                Assert.Equal(2, update[2]);
                Assert.Equal(new[] { 1, 2 }, DriverRun.Floors(update, 5));
                Assert.Equal(new[] { -1 }, DriverRun.Floors(update, 37));
            }
        }

        [Fact]
        public void P8_AllowedFloorsFollowTheControlledButtonsAndAreReinitialisedOnRequest()
        {
            using (var run = new DriverRun())
            {
                // From the example data, DEC 1 allows Telmerio floor 1 front and floor 2 rear.
                Assert.Equal(1, Count<TelmerioAllowedFloor>("DECID=? and DoorType=? and AllowedFloor=?", 1, TelmerioDoorType.Front, 1));
                Assert.Equal(1, Count<TelmerioAllowedFloor>("DECID=? and DoorType=? and AllowedFloor=?", 1, TelmerioDoorType.Rear, 2));
                run.BringOnline();
                // Drains the floor tables sent so far, so the next Expect sees only a new one.
                while (run.Expect(run.Dec, 51, 300) != null)
                {
                }

                // A DEC saved by the client (which writes IsEdit as "True") or a new DEC gets its table.
                DriverRun.Host.UpdateObject(new ObjectKey(typeof(TelmerioDEC), 1), new[] { "IsEdit" }, new object[] { "True" });
                // IsEdit set to the string True, as the client writes it, makes the driver resend
                // DEC 1's table.
                Assert.NotNull(run.Expect(run.Dec, 51));
                var dec = (TelmerioDEC)DriverRun.Host.CreateObject(typeof(TelmerioDEC));
                dec.Name = "DEC car";
                dec.ParentID = 1;
                dec.IPAddress = "127.0.0.1";
                dec.OperationMode = 1;
                DriverRun.Host.PersistObject(dec);
                // A newly stored DEC also gets a table.
                Assert.NotNull(run.Expect(run.Dec, 51));

                // Making button 1 Controlled adds allowed floor 0 for DEC 1.
                DriverRun.Host.UpdateObject(new ObjectKey(typeof(Button), 1), new[] { "ControlledAccessStatus" }, new object[] { ButtonControlledAccessStatus.Controlled });
                Assert.True(DriverRun.WaitFor(() => Count<TelmerioAllowedFloor>("DECID=? and AllowedFloor=?", 1, 0) == 1));
                // Setting button 3 to Escort removes every rear allowed floor of DEC 1.
                DriverRun.Host.UpdateObject(new ObjectKey(typeof(Button), 3), new[] { "ControlledAccessStatus" }, new object[] { ButtonControlledAccessStatus.Escort });
                Assert.True(DriverRun.WaitFor(() => Count<TelmerioAllowedFloor>("DECID=? and DoorType=?", 1, TelmerioDoorType.Rear) == 0));

                // A reinitialise request on the DDS rebuilds the allowed floors and pushes a table
                // with front floors 0 and 1 and an empty rear.
                DriverRun.Host.ServiceRequest("IClientInterfaceEngine", "Notify", DriverRun.Find<TelmerioDDS>(1), new ReinitializeAllAllowedFloorOperation(typeof(TelmerioDDS)), true);
                byte[] setDec = null;
                Assert.True(DriverRun.WaitFor(() => (setDec = run.Expect(run.Dec, 51, 500)) != null && DriverRun.Floors(setDec, 36).Count == 0 && DriverRun.Floors(setDec, 4).Count == 2));
                Assert.Equal(new[] { 0, 1 }, DriverRun.Floors(setDec, 4));
            }
        }

        [Fact]
        public void P9_ManualFloorCallFromTheClientSendsThatFloorToTheDec()
        {
            using (var run = new DriverRun())
            {
                run.BringOnline();
                // A manual call from the client to floor 7, rear door, of DEC 1.
                DriverRun.Host.ServiceRequest("IClientInterfaceEngine", "Notify", DriverRun.Find<TelmerioDEC>(1),
                                              new DECManualActionEventArgs(typeof(TelmerioDEC), 7, TelmerioDoorType.Rear), true);
                byte[] message = run.Expect(run.Dec, 52);
                Assert.Equal(1, message[2]);
                // The reply is admitted with credential 0 and no front floor; floor 7 appears
                // unchanged in the rear mask.
                Assert.Equal("0", Encoding.UTF8.GetString(message, 3, 16).TrimEnd('\0'));
                Assert.Empty(DriverRun.Floors(message, 22));
                Assert.Equal(new[] { 7 }, DriverRun.Floors(message, 54));
            }
        }

        [Fact]
        public void P10_FloorMappingCacheIcdVersionJournalAndDailyAuditPurge()
        {
            using (var run = new DriverRun())
            {
                run.BringOnline();
                // A mapping deleted: the next card read leaves its floor out and journals the gap.
                DriverRun.Host.DeleteObject(new ObjectKey(typeof(TelmerioFloorMapping), 3));
                // The deletion reaches the driver asynchronously, so card reads are repeated until
                // a reply has an empty rear mask.
                Assert.True(DriverRun.WaitFor(() =>
                {
                    DriverRun.Host.CardRead("CardAdmitted", 5, 1);
                    byte[] admitted = run.Expect(run.Dec, 52, 500);
                    return admitted != null && DriverRun.Floors(admitted, 54).Count == 0;
                }));
                // The missing mapping is journaled as a configuration error naming Floor 2.
                Assert.Contains(run.Journal, e => e.LogType.Contains("PelnoLixDataConfigurationError") && e.Text.Contains("Floor 2"));

                // The device speaks ICD version 1: stored on the DDS and journaled.
                run.SendFromDes(DriverRun.DecOnline(true), 1);
                // A DEC online packet with version byte 1 makes the driver store ICD version 1 on
                // the DDS.
                Assert.True(DriverRun.WaitFor(() => DriverRun.Find<TelmerioDDS>(1).ICDVersion == "1"));
                Assert.True(DriverRun.WaitFor(() => run.Journal.Any(e => e.MessageId == 3 && e.Items.Values.Contains("ToICDVersion1"))));

                // Purge: past today's deletion time, only the newest MaxAuditCount audits stay.
                DriverRun.Host.UpdateObject(new ObjectKey(typeof(TelmerioDDS), 1), new[] { "MaxAuditCount", "AuditDeletedTime" }, new object[] { 1, "00:00" });
                // Three audits are added after setting MaxAuditCount to 1 and the deletion time to
                // 00:00, so today's purge time has already passed.
                for (int i = 0; i < 3; i++)
                {
                    var audit = (TelmerioAudit)DriverRun.Host.CreateObject(typeof(TelmerioAudit));
                    audit.DDSID = 1;
                    audit.PersonnelID = 5;
                    DriverRun.Host.PersistObject(audit);
                }
                // Reaches the processor through DriverManager.Instance by reflection, so the purge
                // can run now instead of waiting for its timer.
                object manager = typeof(PelnoLixServerComponent).Assembly.GetType("CalmeLio.HardwareInterface.PelnoLix.HardwareInterface.DriverManager")
                                                                 .GetField("Instance").GetValue(null);
                object processor = manager.GetType().GetField("_pelnoLixProcessor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
                FieldInfo dds = processor.GetType().GetField("_dds", BindingFlags.NonPublic | BindingFlags.Instance);
                // Waits until the update has reached the DDS that the processor holds, whose
                // values the purge then applies.
                Assert.True(DriverRun.WaitFor(() => ((TelmerioDDS)dds.GetValue(processor)).MaxAuditCount == 1));
                // The timer callback is called directly with a null state.
                processor.GetType().GetMethod("DeleteTelmerioAuditTimerCallBack", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(processor, new object[] { null });
                // Only the newest audit, id 3, is left.
                Assert.Equal(new[] { 3 }, DriverRun.Host.FindCollection(typeof(TelmerioAudit), "").Cast<TelmerioAudit>().Select(a => a.ObjectID));
            }
        }
    }
}
