using CalmeLio.Common.RENBELIX.EventArgs;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Timers;

namespace CalmeLio.HardwareInterface.RENBELIX.HardwareInterface
{
    /// <summary>
    /// Panel clock and the layout read by the installer-menu sync: set time handlers, the
    /// partition/zone mapping rows, and the partitions and zones the panel no longer uses.
    /// </summary>
    public partial class RENBELIXProcessor
    {
        /// <summary>
        /// The time a client or an action sends is set on the panel as given.
        /// </summary>
        private void PanelSetTimeDateEventOccur(object sender, EventArgs e)
        {
            try
            {
                var ea = e as PanelSetTimeDateEventArgs;
                _presentationLayer.SetTimeAndDate(ea.TimeDate);
                _lastSetPanelTimeTimer = DateTime.Now;
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// First tick at the next whole minute, then every minute; the panel clock is set from the
        /// server clock every AutoTimeDelay minutes. Called with null arguments (time zone change)
        /// it sets the clock at once.
        /// </summary>
        private void _timerSetPanelTime_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                var timer = sender as Timer;
                if (timer != null && timer.Interval != 60000)
                {
                    timer.Interval = 60000;
                }
                var now = DateTime.Now;
                if (sender == null || now - _lastSetPanelTimeTimer >= TimeSpan.FromMinutes(_panel.AutoTimeDelay) - TimeSpan.FromSeconds(1))
                {
                    _lastSetPanelTimeTimer = now;
                    _presentationLayer.SetTimeAndDate(now);
                }
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Replaces the panel's mapping rows by the pairs read from the panel.
        /// </summary>
        private void SetPartitonZoneRelationToDB(List<PartitionZonePair> zonesInPartitions)
        {
            var oldMappings = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartitionZoneMapping), "PanelID = ?", _panel.ObjectID);
            foreach (RENBELIXPartitionZoneMapping mapping in oldMappings.Cast<RENBELIXPartitionZoneMapping>().ToList())
            {
                mapping.MarkForDeletion = true;
                Helper.PersistObject(mapping);
            }
            foreach (var pair in zonesInPartitions)
            {
                var partition = GetDbPartition(pair.PartitionNumber, false);
                var zone = GetDbZone(pair.ZoneNumber, false);
                if (partition == null || zone == null)
                {
                    continue;
                }
                var mapping = ClientServerConnection.Instance.CreateObject(typeof(RENBELIXPartitionZoneMapping)) as RENBELIXPartitionZoneMapping;
                mapping.PanelID = _panel.ObjectID;
                mapping.RENBELIXPartitionID = partition.ObjectID;
                mapping.RENBELIXPartitionNumber = partition.PartitionNumber;
                mapping.RENBELIXPartitionName = partition.Name;
                mapping.RENBELIXZoneID = zone.ObjectID;
                mapping.RENBELIXZoneNumber = zone.ZoneNumber;
                mapping.RENBELIXZoneName = zone.Name;
                Helper.PersistObject(mapping);
            }
        }

        /// <summary>
        /// Partitions of this panel the panel did not report: deleted when the panel's
        /// IsRemoveUnused is set, else marked NotUsed. Reported ones are marked Used.
        /// </summary>
        private void SetUnusedPartitions(List<int> validPartitions)
        {
            var partitions = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), "PanelID = ?", _panel.ObjectID);
            foreach (RENBELIXPartition partition in partitions.Cast<RENBELIXPartition>().ToList())
            {
                if (validPartitions.Contains(partition.PartitionNumber))
                {
                    partition.UseStatus = RENBELIXPartitionUseStatus.Used;
                }
                else if (_panel.IsRemoveUnused)
                {
                    partition.MarkForDeletion = true;
                }
                else
                {
                    partition.UseStatus = RENBELIXPartitionUseStatus.NotUsed;
                }
                Helper.PersistObject(partition);
            }
        }

        /// <summary>
        /// Zones of this panel in no partition the panel reported: deleted or marked NotUsed as for
        /// partitions.
        /// </summary>
        private void SetUnusedZones(List<PartitionZonePair> zonesInPartitions)
        {
            var zones = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXZone), "PanelID = ?", _panel.ObjectID);
            foreach (RENBELIXZone zone in zones.Cast<RENBELIXZone>().ToList())
            {
                if (zonesInPartitions.Any(x => x.ZoneNumber == zone.ZoneNumber))
                {
                    zone.UseStatus = RENBELIXZoneUseStatus.Used;
                }
                else if (_panel.IsRemoveUnused)
                {
                    zone.MarkForDeletion = true;
                }
                else
                {
                    zone.UseStatus = RENBELIXZoneUseStatus.NotUsed;
                }
                Helper.PersistObject(zone);
            }
        }
    }
}
