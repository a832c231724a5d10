/*
 * Checks the status roll-ups in Helper on zone, partition and panel objects built in memory, with
 * no driver or panel running. Each test first sets several conditions at once and then clears or
 * raises one at a time. Every assertion therefore fixes which condition wins over which. The last
 * step of each test flips the object's enabled state or online status, to check the Disabled or
 * Offline result.
 */
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.HardwareInterface.RENBELIX.HardwareInterface;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;

namespace RENBELIX.Driver.Tests
{
    /// <summary>
    /// The roll-ups the processor writes as ZoneStatus / PartitionStatus / PanelStatus.
    /// </summary>
    public class StatusRuleTests
    {
        [Fact]
        public void ZoneStatusFollowsAlarmTamperFaultOpenPriority()
        {
            var zone = new RENBELIXZone();
            ((Input)zone).Enabled = true;
            // With AlarmRestore and the other three conditions set, Tamper wins, so a restored
            // alarm counts as no alarm.
            zone.AlarmStatus = RENBELIXZoneAlarmStatus.AlarmRestore;
            zone.TamperStatus = RENBELIXZoneTamperStatus.Tamper;
            zone.FaultStatus = RENBELIXZoneFaultStatus.Fault;
            zone.OpenStatus = RENBELIXZoneOpenStatus.Open;
            Assert.Equal(RENBELIXZoneStatus.Tamper, Helper.GetZoneStatus(zone));
            zone.AlarmStatus = RENBELIXZoneAlarmStatus.Alarm;
            // An active alarm wins over tamper, fault and open together.
            Assert.Equal(RENBELIXZoneStatus.Alarm, Helper.GetZoneStatus(zone));
            zone.AlarmStatus = RENBELIXZoneAlarmStatus.AlarmRestore;
            zone.TamperStatus = RENBELIXZoneTamperStatus.TamperRestore;
            zone.FaultStatus = RENBELIXZoneFaultStatus.FaultRestore;
            // Open shows only once alarm, tamper and fault are all restored.
            Assert.Equal(RENBELIXZoneStatus.Open, Helper.GetZoneStatus(zone));
            zone.OpenStatus = RENBELIXZoneOpenStatus.OpenRestore;
            Assert.Equal(RENBELIXZoneStatus.Normal, Helper.GetZoneStatus(zone));
            ((Input)zone).Enabled = false;
            // With every condition restored, disabling the zone gives Disabled rather than Normal.
            Assert.Equal(RENBELIXZoneStatus.Disabled, Helper.GetZoneStatus(zone));
        }

        [Fact]
        public void PartitionStatusPutsAlarmBeforeArmingBeforeReadiness()
        {
            var partition = new RENBELIXPartition { Enabled = true };
            partition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
            partition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
            partition.ReadyStatus = RENBELIXPartitionReadyStatus.Busy;
            // When disarmed with no alarm, the ready state (here Busy) decides the status.
            Assert.Equal(RENBELIXPartitionStatus.Busy, Helper.GetPartitionStatus(partition));
            partition.ReadyStatus = RENBELIXPartitionReadyStatus.NotReady;
            Assert.Equal(RENBELIXPartitionStatus.NotReady, Helper.GetPartitionStatus(partition));
            partition.ArmedStatus = RENBELIXPartitionArmedStatus.StayArmed;
            // StayArmed wins over NotReady.
            Assert.Equal(RENBELIXPartitionStatus.StayArmed, Helper.GetPartitionStatus(partition));
            partition.AlarmStatus = RENBELIXPartitionAlarmStatus.Alarm;
            // Alarm wins over the armed state.
            Assert.Equal(RENBELIXPartitionStatus.Alarm, Helper.GetPartitionStatus(partition));
            partition.Enabled = false;
            Assert.Equal(RENBELIXPartitionStatus.Disabled, Helper.GetPartitionStatus(partition));
        }

        [Fact]
        public void PanelStatusIsOnlineOnlyWhenTamperAndTroubleAreKnownAndNormal()
        {
            var panel = new RENBELIXPanel { Enabled = true };
            panel.OnlineStatus = RENBELIXPanelOnlineStatus.Online;
            // Online alone is not enough. With tamper and trouble never set, the result is
            // Unknown.
            Assert.Equal(RENBELIXPanelStatus.Unknown, Helper.GetPanelStatus(panel));
            panel.TamperStatus = RENBELIXPanelTamperStatus.Normal;
            panel.TroubleStatus = RENBELIXPanelTroubleStatus.Normal;
            Assert.Equal(RENBELIXPanelStatus.Online, Helper.GetPanelStatus(panel));
            panel.TroubleStatus = RENBELIXPanelTroubleStatus.Trouble;
            // Trouble replaces Online once TroubleStatus is Trouble.
            Assert.Equal(RENBELIXPanelStatus.Trouble, Helper.GetPanelStatus(panel));
            panel.TamperStatus = RENBELIXPanelTamperStatus.Tamper;
            // Tamper wins over Trouble.
            Assert.Equal(RENBELIXPanelStatus.Tamper, Helper.GetPanelStatus(panel));
            panel.OnlineStatus = RENBELIXPanelOnlineStatus.Offline;
            // Offline wins over both tamper and trouble.
            Assert.Equal(RENBELIXPanelStatus.Offline, Helper.GetPanelStatus(panel));
        }
    }
}
