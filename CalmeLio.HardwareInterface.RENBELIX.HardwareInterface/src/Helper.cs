/*
 * Wraps calls on the client-server connection singleton so that any result carrying a Fault or
 * Exception is written to the trace and rethrown as a ServerComponentException. It also reduces
 * the separate status fields of zones, partitions and panels to one summary status each.
 * SetOnlineStatus ties the two halves together: it stores the new online status, recomputes the
 * panel summary, writes both fields back through UpdateObjectToDb, and can then journal the
 * change. Each status method checks its conditions in a fixed priority order, and the first match
 * wins.
 */
using System;
using System.Net.Sockets;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.Common.RENBELIX.Common;
using System.Linq;
using System.Collections.Generic;
using ClientInterfaceLayer = SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace CalmeLio.HardwareInterface.RENBELIX.HardwareInterface
{
    public static class Helper
    {
        /// <summary>
        /// persist a object in server side
        /// </summary>
        /// <param name="objectToPersist">the object which will been persisted</param>
        internal static ServerResult PersistObject(object objectToPersist)
        {
            // The runtime type of the object is passed, not a declared type, so a null argument
            // fails on GetType before any server call is made.
            ServerResult res = ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(objectToPersist, objectToPersist.GetType());
            // Fault is checked before Exception, so if both are set only the fault is traced and
            // reported, and it is not attached as an inner exception.
            if (res.Fault != null)
            {
                RENBELIXServerComponentTrace.WriteLine(res.Fault);
                throw new ServerComponentException("Data access Error: " + res.Fault.Message);
            }
            else if (res.Exception != null)
            {
                RENBELIXServerComponentTrace.WriteLine(res.Exception.Message);
                throw new ServerComponentException("Data access Error: " + res.Exception.Message, res.Exception);
            }

            // Reached only when the result has neither a fault nor an exception, so callers never
            // see a failed result.
            return res;
        }

        /// <summary>
        /// Update object to DB
        /// </summary>
        internal static ServerResult UpdateObjectToDb(ObjectKey key, string[] keys, object[] values)
        {
            // The keys and values arrays are used as a pair, where keys[i] names the field that
            // takes values[i].
            ServerResult res = ClientInterfaceLayer.ClientServerConnection.Instance.UpdateObject(key, keys, values);
            if (res.Fault != null)
            {
                RENBELIXServerComponentTrace.WriteLine(res.Fault);
                throw new ServerComponentException("Data access Error: " + res.Fault.Message);
            }
            else if (res.Exception != null)
            {
                RENBELIXServerComponentTrace.WriteLine(res.Exception.Message);
                throw new ServerComponentException("Data access Error: " + res.Exception.Message, res.Exception);
            }

            return res;
        }

        internal static ServerResult UpdateObjectToDb(ObjectKey key, Dictionary<string, object> updatePackage)
        {
            // A Dictionary enumerates Keys and Values in matching order, so the two arrays stay
            // aligned for the overload above.
            return UpdateObjectToDb(key, updatePackage.Keys.ToArray(), updatePackage.Values.ToArray());
        }

        internal static void SendOperation(DataServiceObject ob, EventArgs arg)
        {
            // The object and event arguments are sent to the Notify method of the client interface
            // engine, which is addressed by the full name of its interface type.
            var res = ClientInterfaceLayer.ClientServerConnection.Instance.ServiceRequest(typeof(ClientInterfaceLayer.IClientInterfaceEngine).FullName, "Notify", new object[] { ob, arg, true });
            if (res.Fault != null)
            {
                RENBELIXServerComponentTrace.WriteLine(res.Fault);
                // The "SendOperation:" prefix sets these failures apart from the "Data access
                // Error:" ones thrown by the persist and update helpers.
                throw new ServerComponentException("SendOperation: " + res.Fault.Message);
            }
            else if (res.Exception != null)
            {
                RENBELIXServerComponentTrace.WriteLine(res.Exception.Message);
                throw new ServerComponentException("SendOperation: " + res.Exception.Message, res.Exception);
            }
        }

        internal static void SetOnlineStatus(RENBELIXPanel panel, RENBELIXPanelOnlineStatus status, bool needJournal)
        {
            panel.OnlineStatus = status;
            // This must come after the OnlineStatus assignment because GetPanelStatus reads it,
            // e.g. setting Offline on an enabled panel gives PanelStatus Offline.
            panel.PanelStatus = Helper.GetPanelStatus(panel);
            // Only these two fields are written, and a failed write throws before any journal
            // entry is made.
            Helper.UpdateObjectToDb(
                panel.ObjectKey,
                new string[] { "OnlineStatus", "PanelStatus" },
                new object[] { panel.OnlineStatus, panel.PanelStatus }
            );

            // Journaling uses the status just recomputed, so the journal matches what was written
            // to the database.
            if (needJournal)
            {
                Journal.JournalPanelObjectChangeState(panel, panel.PanelStatus);
            }
        }

        /// <summary>
        /// Gets the zone status
        /// </summary>
        public static RENBELIXZoneStatus GetZoneStatus(RENBELIXZone zone)
        {
            // Priority is Disabled, Alarm, Tamper, Fault, Open, Unknown, then Normal, so a
            // definite state wins over an unknown one; e.g. AlarmStatus Alarm with TamperStatus
            // Unknown gives Alarm.
            if (!zone.Enabled)
            {
                return RENBELIXZoneStatus.Disabled;
            }
            else if (zone.AlarmStatus == RENBELIXZoneAlarmStatus.Alarm)
            {
                return RENBELIXZoneStatus.Alarm;
            }
            else if (zone.TamperStatus == RENBELIXZoneTamperStatus.Tamper)
            {
                return RENBELIXZoneStatus.Tamper;
            }
            else if (zone.FaultStatus == RENBELIXZoneFaultStatus.Fault)
            {
                return RENBELIXZoneStatus.Fault;
            }
            else if (zone.OpenStatus == RENBELIXZoneOpenStatus.Open)
            {
                return RENBELIXZoneStatus.Open;
            }
            else if (zone.AlarmStatus == RENBELIXZoneAlarmStatus.Unknown
                    || zone.TamperStatus == RENBELIXZoneTamperStatus.Unknown
                    || zone.FaultStatus == RENBELIXZoneFaultStatus.Unknown
                    || zone.OpenStatus == RENBELIXZoneOpenStatus.Unknown)
            {
                // Reached only when no definite state matched and at least one of the four fields
                // is Unknown.
                return RENBELIXZoneStatus.Unknown;
            }
            else
            {
                return RENBELIXZoneStatus.Normal;
            }
        }

        /// <summary>
        /// Gets the partition status.
        /// </summary>
        /// <param name="partition">The partition.</param>
        public static RENBELIXPartitionStatus GetPartitionStatus(RENBELIXPartition partition)
        {
            // Priority is Disabled, Alarm, AwayArmed, StayArmed, Busy, Ready, Unknown, then
            // NotReady; e.g. a partition that is StayArmed and Ready reports StayArmed.
            if (!partition.Enabled)
            {
                return RENBELIXPartitionStatus.Disabled;
            }
            else if (partition.AlarmStatus == RENBELIXPartitionAlarmStatus.Alarm)
            {
                return RENBELIXPartitionStatus.Alarm;
            }
            else if (partition.ArmedStatus == RENBELIXPartitionArmedStatus.AwayArmed)
            {
                return RENBELIXPartitionStatus.AwayArmed;
            }
            else if (partition.ArmedStatus == RENBELIXPartitionArmedStatus.StayArmed)
            {
                return RENBELIXPartitionStatus.StayArmed;
            }
            else if (partition.ReadyStatus == RENBELIXPartitionReadyStatus.Busy)
            {
                return RENBELIXPartitionStatus.Busy;
            }
            else if (partition.ReadyStatus == RENBELIXPartitionReadyStatus.Ready)
            {
                return RENBELIXPartitionStatus.Ready;
            }
            else if (partition.AlarmStatus == RENBELIXPartitionAlarmStatus.Unknown
                || partition.ArmedStatus == RENBELIXPartitionArmedStatus.Unknown
                || partition.ReadyStatus == RENBELIXPartitionReadyStatus.Unknown)
            {
                return RENBELIXPartitionStatus.Unknown;
            }
            else
            {
                // NotReady is the fallback when no earlier case matched and none of the three
                // fields is Unknown.
                return RENBELIXPartitionStatus.NotReady;
            }
        }

        /// <summary>
        /// Gets the panel status.
        /// </summary>
        /// <param name="panel">The panel.</param>
        public static RENBELIXPanelStatus GetPanelStatus(RENBELIXPanel panel)
        {
            // Priority is Disabled, Offline, Tamper, Trouble, Unknown, then Online; e.g.
            // OnlineStatus Unknown with TamperStatus Tamper reports Tamper, because Unknown is
            // tested only afterward.
            if (!panel.Enabled)
            {
                return RENBELIXPanelStatus.Disabled;
            }
            else if (panel.OnlineStatus == RENBELIXPanelOnlineStatus.Offline)
            {
                return RENBELIXPanelStatus.Offline;
            }
            if (panel.TamperStatus == RENBELIXPanelTamperStatus.Tamper)
            {
                return RENBELIXPanelStatus.Tamper;
            }
            else if (panel.TroubleStatus == RENBELIXPanelTroubleStatus.Trouble)
            {
                return RENBELIXPanelStatus.Trouble;
            }
            if (panel.OnlineStatus == RENBELIXPanelOnlineStatus.Unknown
                || panel.TamperStatus == RENBELIXPanelTamperStatus.Unknown
                || panel.TroubleStatus == RENBELIXPanelTroubleStatus.Unknown)
            {
                return RENBELIXPanelStatus.Unknown;
            }
            else
            {
                // Online is returned only for an enabled panel that has no Offline, Tamper or
                // Trouble state and no Unknown field.
                return RENBELIXPanelStatus.Online;
            }
        }
    }
}
