using System;
using System.Collections.Generic;
using System.Linq;
using CalmeLio.Common.RENBELIX.Actions;
using CalmeLio.Common.RENBELIX.Core;
using CalmeLio.Common.RENBELIX.EventArgs;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.Objects;
using Xunit;
using ArmedItem = CalmeLio.Common.RENBELIX.Objects.RENBELIXArmedCommand;
using RENBELIXArmedCommand = CalmeLio.Common.RENBELIX.Actions.RENBELIXArmedCommand;
using RENBELIXDisarmedCommand = CalmeLio.Common.RENBELIX.Actions.RENBELIXDisarmedCommand;

namespace RENBELIX.Driver.Tests
{
    /// <summary>
    /// A client's callback for one event-args type on a panel: collects what the driver notifies.
    /// </summary>
    public sealed class ClientEvents<T> : IDisposable where T : System.EventArgs
    {
        /// <summary>
        /// Filled on the client callback thread and read on the test thread, so every access locks
        /// on the list itself.
        /// </summary>
        private readonly List<T> _events = new List<T>();

        public ClientEvents(int panelId)
        {
            // Registers for events of type T on this panel's object key only; the panel must
            // already be in the store, because FindPanel's result is dereferenced here.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(T), Driver.FindPanel(panelId).ObjectKey, Occurred);
        }

        private void Occurred(object sender, System.EventArgs e)
        {
            lock (_events)
            {
                _events.Add((T)e);
            }
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while further events
        /// are still being added.
        /// </summary>
        public List<T> Events { get { lock (_events) { return _events.ToList(); } } }

        public T WaitFor(Func<T, bool> match)
        {
            T found = null;
            // Polls through Driver.WaitFor and keeps the first matching event; the assignment
            // inside the condition carries it out of the lambda, and the type name labels a
            // timeout.
            Driver.WaitFor(() => (found = Events.FirstOrDefault(match)) != null, typeof(T).Name);
            return found;
        }

        public void Dispose()
        {
            // Removes the same callback for T, so events raised after the test no longer reach
            // this list.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(T), Occurred);
        }
    }

    /// <summary>
    /// Jobs R1-R12: the driver joined as the service joins it (RENBELIXServerComponent, DriverManager,
    /// processors) against the panel stand-in over TCP.
    /// </summary>
    public class DriverJobTests
    {
        private static void Notify(int panelId, System.EventArgs args)
        {
            // Sends args for the panel as a client would, through the engine's Notify service
            // request; any exception reported in the result fails the test at once.
            var result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", Driver.FindPanel(panelId), args, true);
            Assert.Null(result.Exception);
        }

        private static void WaitOnline(PanelStandIn panel, int panelId)
        {
            Driver.WaitFor(() => Driver.FindPanel(panelId).OnlineStatus == RENBELIXPanelOnlineStatus.Online, "panel online");
            panel.WaitReceived("001");
        }

        [Fact]
        public void R1_ServiceStartsEnabledPanelsJournalsAFailedStartAndStopsThem()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port), Driver.Panel(2, PanelStandIn.FreePort()), Driver.Panel(3, panel.Port, false)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                // The failed start of panel 2 must appear as a journal entry that names it.
                driver.WaitJournal(2, "Error on panel 'Panel 2'");
                Assert.Equal(RENBELIXPanelOnlineStatus.Disabled, Driver.FindPanel(3).OnlineStatus);
                Assert.Single(panel.Lines.Where(l => l.StartsWith("driver connected")));

                // Shutting the component down closes panel 1's link and leaves its status Unknown
                // rather than Offline.
                driver.Component.Shutdown();
                Driver.WaitFor(() => panel.Lines.Contains("driver disconnected"), "disconnect");
                Assert.Equal(RENBELIXPanelOnlineStatus.Unknown, Driver.FindPanel(1).OnlineStatus);
            }
        }

        [Fact]
        public void R2_PanelCreatedDisabledEnabledAndDeletedStartsAndStopsItsProcessor()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver())
            {
                driver.Connect();
                // The panel is created through the client connection while the driver is already
                // running, so its processor has to start from that change rather than at start-up.
                var created = ClientServerConnection.Instance.CreateObject(typeof(RENBELIXPanel)) as RENBELIXPanel;
                created.Name = "Created";
                created.Enabled = true;
                created.PortType = RENBELIXPortType.IP;
                created.IPAddress = "127.0.0.1";
                created.TCPPort = panel.Port;
                created.IsAutoSync = false;
                Assert.Null(ClientServerConnection.Instance.PersistObject(created).Exception);
                // The new panel's id is taken as 1 if the store holds a panel 1, otherwise as 0.
                var id = Driver.FindPanel(1) != null ? 1 : 0;
                WaitOnline(panel, id);

                var stored = Driver.FindPanel(id);
                stored.Enabled = false;
                ClientServerConnection.Instance.PersistObject(stored);
                Driver.WaitFor(() => panel.Lines.Count(l => l == "driver disconnected") == 1, "stop on disable");
                Driver.WaitFor(() => Driver.FindPanel(id).PanelStatus == RENBELIXPanelStatus.Disabled, "disabled status");

                stored = Driver.FindPanel(id);
                stored.Enabled = true;
                ClientServerConnection.Instance.PersistObject(stored);
                Driver.WaitFor(() => panel.Lines.Count(l => l.StartsWith("driver connected")) == 2, "start on enable");

                ClientServerConnection.Instance.DeleteObject(stored.ObjectKey);
                Driver.WaitFor(() => panel.Lines.Count(l => l == "driver disconnected") == 2, "stop on delete");
            }
        }

        [Fact]
        public void R3_LinkIsPolledAndThePanelGoesOfflineAndOnlineWithTheStandIn()
        {
            var panel = new PanelStandIn();
            using (var driver = new Driver(Driver.Panel(1, panel.Port)))
            {
                try
                {
                    driver.Connect();
                    WaitOnline(panel, 1);
                    driver.WaitJournal(5, "'Panel 1',communication restored");
                    var received = panel.Received;
                    // The start-up frames must arrive in the order 000, 0561, 0581, then the
                    // status request 001.
                    Assert.True(received.IndexOf("000") < received.IndexOf("0561"));
                    Assert.True(received.IndexOf("0561") < received.IndexOf("0581") && received.IndexOf("0581") < received.IndexOf("001"));

                    panel.Dispose();
                    Driver.WaitFor(() => Driver.FindPanel(1).OnlineStatus == RENBELIXPanelOnlineStatus.Offline, "offline", 30000);
                    driver.WaitJournal(6, "Panel 1");

                    panel = new PanelStandIn(panel.Port);
                    Driver.WaitFor(() => Driver.FindPanel(1).OnlineStatus == RENBELIXPanelOnlineStatus.Online, "online again", 30000);
                    panel.WaitReceived("0561");
                }
                finally
                {
                    panel.Dispose();
                }
            }
        }

        [Fact]
        public void R4_ArmAndDisarmThroughTheActionsReachThePanelAndTheResultTheClient()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port), Driver.Partition(1, 1, 1), Driver.Partition(2, 1, 2)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                using (var results = new ClientEvents<OperationResultEventArgs>(1))
                {
                    // Away arming of partition 1 goes out as 0301: command 030 followed by the
                    // partition digit.
                    new RENBELIXArmedCommand { PartitionID = 1, Mode = PartitionOperationMode.Away }.Execute();
                    panel.WaitReceived("0301");
                    // The outcome comes back to clients as an OperationResult event on the panel's
                    // key.
                    results.WaitFor(r => r.IT100IssuedCommandType == IT100IssuedCommandType.ArmingSpecialArmed && r.PartitionNumber == 1);
                    Assert.Equal(RENBELIXPartitionArmedStatus.AwayArmed, Driver.FindPartition(1, 1).ArmedStatus);
                    driver.WaitJournal(11, "Partition 'P1_Partition_1' is away armed");

                    new RENBELIXDisarmedCommand { PartitionID = 1, AccessCode = "1234" }.Execute();
                    // Disarming with a code: command 040, partition 1, then 1234 padded with 00 to
                    // six digits.
                    panel.WaitReceived("0401123400");
                    results.WaitFor(r => r.IT100IssuedCommandType == IT100IssuedCommandType.DisArmingWithCodeSpecialDisArmed);
                    driver.WaitJournal(21, "disarmed by the user '1234'");
                    Assert.Equal(RENBELIXPartitionStatus.Ready, Driver.FindPartition(1, 1).PartitionStatus);

                    new RENBELIXArmedCommand { PartitionID = 2, Mode = PartitionOperationMode.WithCode, AccessCode = "1234" }.Execute();
                    // Partition id 2 sends partition digit 2; arming with a code uses command 033
                    // and the same padding.
                    panel.WaitReceived("0332123400");
                    new RENBELIXArmedCommand { PartitionID = 1, Mode = PartitionOperationMode.NoEntryDelay }.Execute();
                    // Arming without entry delay uses command 032.
                    panel.WaitReceived("0321");

                    // a stored action item carried out by the host
                    var item = ClientServerConnection.Instance.CreateObject(typeof(ArmedItem)) as ArmedItem;
                    item.Name = "Stay arm";
                    item.PartitionGuid = Driver.FindPartition(1, 1).GUID;
                    item.Modes = PartitionOperationMode.StayInstant;
                    ClientServerConnection.Instance.PersistObject(item);
                    // Read back from the store by name, so the notification carries the persisted
                    // item.
                    item = ClientServerConnection.Instance.FindObject(typeof(ArmedItem), "Name=?", "Stay arm") as ArmedItem;
                    // The executed-action notification makes the driver carry out the item;
                    // StayInstant on partition 1 must give 0311.
                    ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", item, new ActionItemExecutedEventArgs(), true);
                    panel.WaitReceived("0311");
                }
            }
        }

        [Fact]
        public void R5_CommandOutputActionReachesThePanel()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port), Driver.Partition(1, 1, 1)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                using (var results = new ClientEvents<OperationResultEventArgs>(1))
                {
                    new CommandOutputCommand { PartitionID = 1, OutputNumber = 2 }.Execute();
                    // Output 2 on partition 1 goes out as 02012, followed by the result event and
                    // a journal entry.
                    panel.WaitReceived("02012");
                    results.WaitFor(r => r.IT100IssuedCommandType == IT100IssuedCommandType.CommandOutputPGMChangeState);
                    driver.WaitJournal(14, "P1_Partition_1");
                }
            }
        }

        [Fact]
        public void R6_FireAuxiliaryPanicKeyAction()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                // Key type 1 goes out as key frame 070F and key type 3 as 070P, each journaled
                // under the panel's name.
                new FAPAlarmCommand { PanelID = 1, KeyType = 1 }.Execute();
                panel.WaitReceived("070F");
                new FAPAlarmCommand { PanelID = 1, KeyType = 3 }.Execute();
                panel.WaitReceived("070P");
                driver.WaitJournal(2, "Panel 1");
                driver.WaitJournal(4, "Panel 1");
            }
        }

        [Fact]
        public void R7_VirtualKeypadKeysGoToThePanelAndTheLcdBackToTheOwner()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                using (var lcd = new ClientEvents<LCDUpdateEventArgs>(1))
                {
                    // A single client id owns the keypad in this test; the panel stores it as
                    // ClientVisualKeyPadGUID.
                    var owner = Guid.NewGuid();
                    Notify(1, new PanelVisualKeypadEventArgs(typeof(RENBELIXPanel), 1, '*', owner, false));
                    panel.WaitReceived("070*");
                    Notify(1, new PanelVisualKeypadEventArgs(typeof(RENBELIXPanel), 1, '8', owner, false));
                    lcd.WaitFor(l => l.Message.StartsWith("Enter Your      Installers Code"));
                    Assert.Equal(owner, Driver.FindPanel(1).ClientVisualKeyPadGUID);

                    // another client's key is dropped while the keypad is owned
                    Notify(1, new PanelVisualKeypadEventArgs(typeof(RENBELIXPanel), 1, '#', Guid.NewGuid(), false));
                    // Each Notify runs on its own worker thread: the owner's close goes after the other key was handled.
                    System.Threading.Thread.Sleep(1500);
                    // The owner's key, with the final flag true, ends the session, and the owner
                    // is cleared to Guid.Empty.
                    Notify(1, new PanelVisualKeypadEventArgs(typeof(RENBELIXPanel), 1, '#', owner, true));
                    Driver.WaitFor(() => Driver.FindPanel(1).ClientVisualKeyPadGUID == Guid.Empty, "keypad released");
                    Assert.DoesNotContain("070#", panel.Received);
                }
            }
        }

        [Fact]
        public void R8_AccessCodeIsSentWhenThePanelAsksForIt()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                using (var requests = new ClientEvents<CodeRequiredEventArgs>(1))
                {
                    panel.Type("90014");
                    var request = requests.WaitFor(r => true);
                    Assert.Equal(1, request.PartitionNumber);
                    Notify(1, new CodeSendEventArgs(typeof(RENBELIXPanel), 1, request.PartitionNumber, "1234"));
                    // The code goes out as command 200 for partition 1, with 1234 padded by 00.
                    panel.WaitReceived("2001123400");
                }
            }
        }

        [Fact]
        public void R9_SetTimeActionAndTimeZoneChangeSetThePanelClock()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                new SetTimeDateCommand { PanelID = 1, TimeDate = new DateTime(2026, 3, 4, 5, 6, 0) }.Execute();
                // Command 010, followed by the time as hhmm and the date as MMDDYY with a
                // two-digit year.
                panel.WaitReceived("0100506030426");

                ClientServerConnection.Instance.UpdateObject(Driver.FindPanel(1).ObjectKey, new[] { "TimeZone" }, new object[] { 7 });
                // Changing the panel's TimeZone through UpdateObject makes the driver send the
                // clock a second time.
                Driver.WaitFor(() => panel.Received.Count(f => f.StartsWith("010")) == 2, "time on time zone change");
            }
        }

        [Fact]
        public void R10_SyncReadsPartitionsAndZonesFromTheInstallerMenu()
        {
            using (var panel = new PanelStandIn(0, "1:1-3,2:9-10"))
            using (var driver = new Driver(Driver.Panel(1, panel.Port, true, "<Property Name=\"IsRemoveUnused\" Type=\"Boolean\">false</Property>"), Driver.Zone(1, 1, 20)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                using (var feedback = new ClientEvents<GetRelationShipFeedbackEventArgs>(1))
                {
                    Notify(1, new GetPartitionZoneMappingEventArgs(typeof(RENBELIXPanel), 1));
                    // Progress events come per partition and end with one marked IsFinish, which
                    // carries the counts 2 of 2.
                    var done = feedback.WaitFor(f => f.IsFinish);
                    Assert.Equal(2, done.CurrentPartitionCount);
                    Assert.Equal(2, done.TotalPartitionCount);
                    Assert.Contains(feedback.Events, f => !f.IsFinish && f.CurrentPartitionNumber == 2);
                }
                Assert.NotNull(Driver.FindPartition(1, 2));
                Assert.NotNull(Driver.FindZone(1, 10));
                Assert.Null(Driver.FindZone(1, 4));
                var mappings = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartitionZoneMapping), "PanelID = ?", 1).Cast<RENBELIXPartitionZoneMapping>().ToList();
                // Sorting by length, then by text, puts 2-10 after 2-9, so the list reads 1-1,
                // 1-2, 1-3, 2-9, 2-10.
                Assert.Equal(new[] { "1-1", "1-2", "1-3", "2-9", "2-10" }, mappings.Select(m => m.RENBELIXPartitionNumber + "-" + m.RENBELIXZoneNumber).OrderBy(s => s.Length).ThenBy(s => s));
                // With IsRemoveUnused false, zone 20 stays in the store but is marked NotUsed,
                // while mapped zone 9 is Used.
                Assert.Equal(RENBELIXZoneUseStatus.NotUsed, Driver.FindZone(1, 20).UseStatus);
                Assert.Equal(RENBELIXZoneUseStatus.Used, Driver.FindZone(1, 9).UseStatus);
                Assert.False(Driver.FindPanel(1).IsGettingRENBELIXPartition);
                // After the last 2 key it pressed in the menu, the driver must have sent a # key.
                Assert.Contains("070#", panel.Received.Skip(panel.Received.LastIndexOf("0702")));
            }
        }

        [Fact]
        public void R11_PanelEventsBecomeObjectStateAndJournal()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port), Driver.Partition(1, 1, 1), Driver.Zone(1, 1, 1), Driver.Zone(2, 1, 2)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                // Each typed frame must produce its journal entry and a state change on the object
                // it names: zone alarm and restore, zone open, partition alarm 654 and panel
                // tamper 829.
                panel.Type("6011001");
                driver.WaitJournal(19, "Partition 'P1_Partition_1', Zone 'P1_Zone_1' alarm");
                Assert.Equal(RENBELIXZoneStatus.Alarm, Driver.FindZone(1, 1).ZoneStatus);
                panel.Type("6021001");
                driver.WaitJournal(20, "P1_Zone_1");
                Assert.Equal(RENBELIXZoneStatus.Normal, Driver.FindZone(1, 1).ZoneStatus);

                // a zone the store does not hold is journaled by number
                panel.Type("6021007");
                // Zone 7 has no store object, so the journal names it by number.
                driver.WaitJournal(20, "Zone '7'");

                panel.Type("609002");
                driver.WaitJournal(25, "P1_Zone_2");
                Assert.Equal(RENBELIXZoneStatus.Open, Driver.FindZone(1, 2).ZoneStatus);

                panel.Type("6541");
                driver.WaitJournal(18, "P1_Partition_1");
                Assert.Equal(RENBELIXPartitionStatus.Alarm, Driver.FindPartition(1, 1).PartitionStatus);

                panel.Type("829");
                driver.WaitJournal(41, "Panel 1");
                Assert.Equal(RENBELIXPanelStatus.Tamper, Driver.FindPanel(1).PanelStatus);
            }
        }

        [Fact]
        public void R12_ZoneEnabledChangesAndBaudRateAreFollowed()
        {
            using (var panel = new PanelStandIn())
            using (var driver = new Driver(Driver.Panel(1, panel.Port), Driver.Zone(1, 1, 1)))
            {
                driver.Connect();
                WaitOnline(panel, 1);
                panel.Type("6011001");
                Driver.WaitFor(() => Driver.FindZone(1, 1).ZoneStatus == RENBELIXZoneStatus.Alarm, "zone alarm");
                // Restored, so that the driver's second status request (10 s after connecting)
                // reports nothing of the zone while its Enabled is changed.
                panel.Type("6021001");
                Driver.WaitFor(() => Driver.FindZone(1, 1).AlarmStatus == RENBELIXZoneAlarmStatus.AlarmRestore, "zone alarm restored");

                // Each change is made on a fresh copy from the store and then persisted, as a
                // client would do it.
                var zone = Driver.FindZone(1, 1);
                ((SoftwareHouse.NextGen.Common.SecurityObjects.Input)zone).Enabled = false;
                ClientServerConnection.Instance.PersistObject(zone);
                // Disabling the zone resets its statuses to Unknown.
                Driver.WaitFor(() => Driver.FindZone(1, 1).AlarmStatus == RENBELIXZoneAlarmStatus.Unknown, "zone statuses unknown");

                // Counts the status requests so far, so that enabling the zone can be shown to
                // trigger one more.
                var statusRequests = panel.Received.Count(f => f == "001");
                zone = Driver.FindZone(1, 1);
                ((SoftwareHouse.NextGen.Common.SecurityObjects.Input)zone).Enabled = true;
                ClientServerConnection.Instance.PersistObject(zone);
                Driver.WaitFor(() => panel.Received.Count(f => f == "001") > statusRequests, "status request on enable");

                Notify(1, new SetBaudRateEventArgs(typeof(RENBELIXPanel), 1, 2));
                panel.WaitReceived("0802");
                Driver.WaitFor(() => Driver.FindPanel(1).BaudRate == 2, "baud rate the panel reports");
            }
        }
    }
}
