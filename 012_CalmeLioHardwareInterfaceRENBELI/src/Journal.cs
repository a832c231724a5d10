using ACVS.Enterprise.Common.EventManagement;
using CalmeLio.Common.RENBELIX.Common;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using System;
using System.Diagnostics;

namespace CalmeLio.HardwareInterface.RENBELIX.HardwareInterface
{
    /// <summary>
    /// Static helpers that build one journal message per call and send it. Zone and partition
    /// messages are sent only when IsNeedJournal allows them. Device and driver errors are always
    /// sent.
    /// </summary>
    public class Journal
    {
        /// <summary>
        /// Journals a panel connection state. primaryObject must be a RENBELIXPanel, because the name is
        /// read through a cast before anything else.
        /// </summary>
        public static void JournalPanelObjectChangeState(
          DataServiceObject primaryObject,
          RENBELIXPanelStatus stateCode)
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalPanelObjectChangeState name: " + ((RENBELIXPanel)primaryObject).Name + ", statecode:" + (object)stateCode);
                // A panel is neither a zone nor a partition, so with a null secondary this check
                // returns true and the message is always written.
                if (!Journal.IsNeedJournal((DataServiceObject)primaryObject, (DataServiceObject)null))
                {
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState end without record journal.");
                }
                else
                {
                    // Panel messages set only the UTC time plus the panel's TimeZone as the locale
                    // offset. The other methods also set MessageDateTime from the server's local
                    // clock.
                    Journaling journaling = new Journaling(typeof(RENBELIXObjectChangedState))
                    {
                        MessageUTC = DateTime.UtcNow
                    };
                    if (primaryObject is RENBELIXPanel)
                        journaling.MessageLocaleOffset = ((RENBELIXPanel)primaryObject).TimeZone;
                    journaling.PrimaryObjectKey = primaryObject.ObjectKey;
                    ObjectChangeStateMessageFormats stateMessageFormats;
                    switch (stateCode)
                    {
                        case RENBELIXPanelStatus.Unknown:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelUnknown;
                            break;
                        case RENBELIXPanelStatus.Disconnected:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelDisconnected;
                            break;
                        case RENBELIXPanelStatus.Connected:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelConnected;
                            break;
                        case RENBELIXPanelStatus.Unauthorized:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelUnauthorized;
                            break;
                        case RENBELIXPanelStatus.CommFail:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelCommFail;
                            break;
                        case RENBELIXPanelStatus.Fallback:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelFallback;
                            break;
                        default:
                            // ServerComponentException is not one of the two caught types, so an
                            // unmapped status is not traced here and reaches the caller.
                            throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
                    }
                    journaling.PrimaryObjectType = typeof(RENBELIXPanel).FullName;
                    journaling.PrimaryObjectName = ((RENBELIXPanel)primaryObject).Name;
                    // The message key is the enum's full type name joined to the value name by
                    // "_", e.g. the RENBELIXPanelStatus full name + "_Connected". The int is the
                    // matching format id, so the key and the id must change together.
                    journaling.SetMessageCode(ObjectChangeStateJournalTags.Cause.ToString(), typeof(RENBELIXPanelStatus).FullName + "_" + (object)stateCode, (int)stateMessageFormats);
                    ServerResult serverResult = journaling.Send();
                    // A failed send is reported through the result rather than thrown, so here it
                    // is only traced and the caller sees success.
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                // Logging and data-service failures are traced and rethrown unchanged with
                // `throw;`, so the caller must handle them.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Journals a partition state. When primaryObject is null, the message is keyed to the
        /// panel and the partition number stands in as the secondary name.
        /// </summary>
        public static void JournalPartitionObjectChangeState(
          RENBELIXPanel panel,
          DataServiceObject primaryObject,
          int partitionNumber,
          JournalLogPartitionObjectChangeStateCodes stateCode)
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalPartitionObjectChangeState panel: " + panel.Name + " partitionNumber: " + (object)partitionNumber + ", statecode:" + (object)stateCode);
                // The partition's SendMonitoringStation flag decides whether to write. A null
                // primaryObject always passes.
                if (!Journal.IsNeedJournal((DataServiceObject)primaryObject, (DataServiceObject)null))
                {
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState end without record journal.");
                }
                else
                {
                    Journaling journaling = new Journaling(typeof(RENBELIXObjectChangedState))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now
                    };
                    // When a partition object exists, the message uses the partition key, the
                    // panel name as the primary name, and the partition name as the secondary
                    // name.
                    if (primaryObject != null)
                    {
                        journaling.PrimaryObjectKey = primaryObject.ObjectKey;
                        journaling.PrimaryObjectType = typeof(RENBELIXPartition).FullName;
                        journaling.PrimaryObjectName = panel.Name;
                        journaling.SecondaryObjectType = typeof(RENBELIXPartition).FullName;
                        journaling.SecondaryObjectName = ((RENBELIXPartition)primaryObject).Name;
                    }
                    else
                    {
                        // Without a partition object, the panel itself is the primary key and
                        // type. The partition is known only by its number, e.g. "3".
                        journaling.PrimaryObjectKey = ((DataServiceObject)panel).ObjectKey;
                        journaling.PrimaryObjectType = typeof(RENBELIXPanel).FullName;
                        journaling.PrimaryObjectName = panel.Name;
                        journaling.SecondaryObjectName = partitionNumber.ToString();
                    }
                    ObjectChangeStateMessageFormats stateMessageFormats;
                    switch (stateCode)
                    {
                        case JournalLogPartitionObjectChangeStateCodes.Disarmed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionDisarmed;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.Armed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionArmed;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.BypassActive:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionBypassActive;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.Fault:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionFault;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.Alarm:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionAlarm;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.OutputOn:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionOutputOn;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.OutputOff:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionOutputOff;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.OutputPulse:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionOutputPulse;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.ReadyArm:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionReadyArm;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.NotReady:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PartitionNotReady;
                            break;
                        default:
                            // Codes not listed here throw ServerComponentException, which
                            // propagates past the catch blocks below.
                            throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
                    }
                    journaling.SetMessageCode(ObjectChangeStateJournalTags.Cause.ToString(), typeof(JournalLogPartitionObjectChangeStateCodes).FullName + "_" + (object)stateCode, (int)stateMessageFormats);
                    ServerResult serverResult = journaling.Send();
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalPartitionObjectChangeState.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Journals a zone state with partition context. secondaryObject must not be null, because
        /// its ObjectKey is read in the initializer before any null check. primaryObject is cast to
        /// RENBELIXPartition.
        /// </summary>
        public static void JournalZoneObjectChangeState(
          RENBELIXPanel panel,
          DataServiceObject primaryObject,
          DataServiceObject secondaryObject,
          int partitionNumber,
          int zoneNumber,
          JournalLogZoneObjectChangeStateCodes stateCode)
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalZoneObjectChangeState, panel: " + panel.Name + " partitionNumber: " + (object)partitionNumber + " zoneNumber: " + (object)zoneNumber + " statecode:" + (object)stateCode);
                // The zone's SendToMonitorStation flag takes precedence over the partition flag
                // here, because IsNeedJournal tests zones first.
                if (!Journal.IsNeedJournal(primaryObject, secondaryObject))
                {
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState end without record journal.");
                }
                else
                {
                    Journaling journaling = new Journaling(typeof(RENBELIXObjectChangedState))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now,
                        PrimaryObjectKey = secondaryObject.ObjectKey
                    };
                    ObjectChangeStateMessageFormats stateMessageFormats;
                    switch (stateCode)
                    {
                        case JournalLogZoneObjectChangeStateCodes.Normal:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneNormal;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Open:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneOpen;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Alarm:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneAlarm;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Tamper:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneTamper;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Trouble:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneTrouble;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Bypassed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneBypassed;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Faulted:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneFaulted;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Fire:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneFire;
                            break;
                        default:
                            throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
                    }
                    journaling.PrimaryObjectType = typeof(RENBELIXZone).FullName;
                    journaling.PrimaryObjectName = ((RENBELIXPartition)primaryObject).Name;
                    if (secondaryObject != null)
                    {
                        journaling.SecondaryObjectKey = primaryObject.ObjectKey;
                        journaling.SecondaryObjectType = typeof(RENBELIXPartition).FullName;
                        journaling.SecondaryObjectName = ((Input)(RENBELIXZone)secondaryObject).Name;
                    }
                    else
                    {
                        journaling.SecondaryObjectKey = primaryObject.ObjectKey;
                        journaling.SecondaryObjectType = typeof(RENBELIXPartition).FullName;
                        journaling.SecondaryObjectName = zoneNumber.ToString();
                    }
                    journaling.SetMessageCode(ObjectChangeStateJournalTags.Cause.ToString(), typeof(JournalLogZoneObjectChangeStateCodes).FullName + "_" + (object)stateCode, (int)stateMessageFormats);
                    ServerResult serverResult = journaling.Send();
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalZoneObjectChangeState.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Journals a zone state with panel context. When primaryObject is null, the panel is the
        /// primary key and the zone number stands in as the secondary name.
        /// </summary>
        public static void JournalZoneObjectChangeState(
          RENBELIXPanel panel,
          DataServiceObject primaryObject,
          int zoneNumber,
          JournalLogZoneObjectChangeStateCodes stateCode)
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalZoneObjectChangeState, panel: " + panel.Name + " zoneNumber: " + (object)zoneNumber + " , statecode:" + (object)stateCode);
                // A zone's SendToMonitorStation flag decides whether to write. A null
                // primaryObject always passes.
                if (!Journal.IsNeedJournal((DataServiceObject)primaryObject, (DataServiceObject)null))
                {
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState end without record journal.");
                }
                else
                {
                    Journaling journaling = new Journaling(typeof(RENBELIXObjectChangedState))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now
                    };
                    if (primaryObject != null)
                    {
                        journaling.PrimaryObjectKey = primaryObject.ObjectKey;
                        journaling.PrimaryObjectName = panel.Name;
                        journaling.PrimaryObjectType = typeof(RENBELIXZone).FullName;
                        journaling.SecondaryObjectType = typeof(RENBELIXZone).FullName;
                        journaling.SecondaryObjectName = ((Input)(RENBELIXZone)primaryObject).Name;
                    }
                    else
                    {
                        journaling.PrimaryObjectKey = ((DataServiceObject)panel).ObjectKey;
                        journaling.PrimaryObjectName = panel.Name;
                        journaling.PrimaryObjectType = typeof(RENBELIXPanel).FullName;
                        journaling.SecondaryObjectType = typeof(RENBELIXZone).FullName;
                        journaling.SecondaryObjectName = zoneNumber.ToString();
                    }
                    ObjectChangeStateMessageFormats stateMessageFormats;
                    // This overload has no Open case, so Open throws ServerComponentException
                    // here, while the six-argument overload accepts it.
                    switch (stateCode)
                    {
                        case JournalLogZoneObjectChangeStateCodes.Normal:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneNormal;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Alarm:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneAlarm;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Tamper:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneTamper;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Trouble:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneTrouble;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Bypassed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneBypassed;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Faulted:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneFaulted;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.Fire:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneFire;
                            break;
                        default:
                            throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
                    }
                    journaling.SetMessageCode(ObjectChangeStateJournalTags.Cause.ToString(), typeof(JournalLogZoneObjectChangeStateCodes).FullName + "_" + (object)stateCode, (int)stateMessageFormats);
                    ServerResult serverResult = journaling.Send();
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalZoneObjectChangeState.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Journals device activity with the panel as the primary object when primaryObject is
        /// non-null. The secondary key and name come from a partition or a zone.
        /// </summary>
        public static void JournalDeviceActivity(
          RENBELIXPanel panel,
          DataServiceObject primaryObject,
          DataServiceObject secondaryObject,
          JournalLogDeviceStateCodes stateCode,
          string parameter)
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity,  panel: " + panel.Name + " , stateCode=" + (object)stateCode);
                // Either object being a zone with monitoring off, or a partition with monitoring
                // off, suppresses the message. Zone flags are checked first.
                if (!Journal.IsNeedJournal(primaryObject, secondaryObject))
                {
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity end without record journal.");
                }
                else
                {
                    Journaling journaling = new Journaling(typeof(RENBELIXDeviceActivity))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now
                    };
                    // Only the presence of primaryObject is tested. The key and name written are
                    // the panel's, not the primaryObject's.
                    if (primaryObject != null)
                    {
                        journaling.PrimaryObjectKey = ((DataServiceObject)panel).ObjectKey;
                        journaling.PrimaryObjectName = panel.Name;
                    }
                    if (secondaryObject != null)
                    {
                        if (secondaryObject is RENBELIXPartition)
                        {
                            journaling.SecondaryObjectKey = secondaryObject.ObjectKey;
                            journaling.SecondaryObjectName = ((RENBELIXPartition)secondaryObject).Name;
                        }
                        if (secondaryObject is RENBELIXZone)
                        {
                            journaling.SecondaryObjectKey = secondaryObject.ObjectKey;
                            journaling.SecondaryObjectName = ((Input)(RENBELIXZone)secondaryObject).Name;
                        }
                    }
                    // Unlisted codes have no default case, so they are sent with format id 0
                    // instead of throwing.
                    int num = 0;
                    switch (stateCode)
                    {
                        case JournalLogDeviceStateCodes.Disarmed:
                            num = 1;
                            break;
                        case JournalLogDeviceStateCodes.Armed:
                            num = 2;
                            break;
                        case JournalLogDeviceStateCodes.Stay:
                            num = 3;
                            break;
                        case JournalLogDeviceStateCodes.Away:
                            num = 4;
                            break;
                        case JournalLogDeviceStateCodes.NoDelay:
                            num = 5;
                            break;
                        case JournalLogDeviceStateCodes.InAlarm:
                            num = 6;
                            break;
                        case JournalLogDeviceStateCodes.SilentAlarm:
                            num = 7;
                            break;
                        case JournalLogDeviceStateCodes.Alerted:
                            num = 8;
                            break;
                        case JournalLogDeviceStateCodes.GlassBreakActive:
                            num = 9;
                            break;
                        case JournalLogDeviceStateCodes.GlassBreakBypassed:
                            num = 10;
                            break;
                        case JournalLogDeviceStateCodes.OutputActive:
                            num = 11;
                            break;
                        case JournalLogDeviceStateCodes.OutputInactive:
                            num = 12;
                            break;
                        case JournalLogDeviceStateCodes.Waiting:
                            num = 13;
                            break;
                        case JournalLogDeviceStateCodes.Command:
                            num = 14;
                            break;
                        case JournalLogDeviceStateCodes.Normal:
                            num = 15;
                            break;
                        case JournalLogDeviceStateCodes.Open:
                            num = 16;
                            break;
                        case JournalLogDeviceStateCodes.Alarm:
                            num = 17;
                            break;
                        case JournalLogDeviceStateCodes.Tamper:
                            num = 18;
                            // For Tamper, FaultAlarm, BypassReasonProgrammer and
                            // BypassReasonInstaller, parameter overwrites the secondary name set
                            // above. This switch must stay after the object assignment for that to
                            // hold.
                            journaling.SecondaryObjectName = parameter;
                            break;
                        case JournalLogDeviceStateCodes.Trouble:
                            num = 19;
                            break;
                        case JournalLogDeviceStateCodes.Bypassed:
                            num = 20;
                            break;
                        case JournalLogDeviceStateCodes.FaultAlarm:
                            num = 21;
                            journaling.SecondaryObjectName = parameter;
                            break;
                        case JournalLogDeviceStateCodes.NonLatched:
                            num = 22;
                            break;
                        case JournalLogDeviceStateCodes.Latched:
                            num = 23;
                            break;
                        case JournalLogDeviceStateCodes.NonSupervised:
                            num = 24;
                            break;
                        case JournalLogDeviceStateCodes.Supervised:
                            num = 25;
                            break;
                        case JournalLogDeviceStateCodes.Repetitive:
                            num = 26;
                            break;
                        case JournalLogDeviceStateCodes.NonRepetitive:
                            num = 27;
                            break;
                        case JournalLogDeviceStateCodes.ArmFollowee:
                            num = 28;
                            break;
                        case JournalLogDeviceStateCodes.DisarmFollowee:
                            num = 29;
                            break;
                        case JournalLogDeviceStateCodes.ServiceRequest:
                            num = 30;
                            break;
                        case JournalLogDeviceStateCodes.RingDelayZero:
                            num = 31;
                            break;
                        case JournalLogDeviceStateCodes.RingDelayTin:
                            num = 32;
                            break;
                        case JournalLogDeviceStateCodes.RingDelayShort:
                            num = 33;
                            break;
                        case JournalLogDeviceStateCodes.RingDelayLong:
                            num = 34;
                            break;
                        case JournalLogDeviceStateCodes.NotPartOfPanic:
                            num = 35;
                            break;
                        case JournalLogDeviceStateCodes.PartOfPanic:
                            num = 36;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonProgrammer:
                            num = 37;
                            journaling.SecondaryObjectName = parameter;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonInstaller:
                            num = 38;
                            journaling.SecondaryObjectName = parameter;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonKeyswitch:
                            num = 39;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonKeypad:
                            num = 40;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonCellTest:
                            num = 41;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonReport:
                            num = 42;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonAutoBypass:
                            num = 43;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonShortedCrossZone:
                            num = 44;
                            break;
                        case JournalLogDeviceStateCodes.AccessGranted:
                            num = 45;
                            break;
                        case JournalLogDeviceStateCodes.AccessDenied:
                            num = 46;
                            break;
                        case JournalLogDeviceStateCodes.RequestToExit:
                            num = 47;
                            break;
                        case JournalLogDeviceStateCodes.DuressAlarm:
                            num = 48;
                            break;
                    }
                    // The raw enum name is added as an item as well as being part of the message
                    // key.
                    journaling.AddMessageItem("StateCode", stateCode.ToString());
                    journaling.SetMessageCode(DeviceActivityJournalTags.Cause.ToString(), typeof(JournalLogDeviceStateCodes).FullName + "_" + (object)stateCode, num);
                    ServerResult serverResult = journaling.Send();
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Journals device activity where the object layout is chosen by stateCode. primaryObject
        /// must be a RENBELIXPanel in every branch, because its name is read through that cast.
        /// </summary>
        public static void JournalDeviceActivity(
          DataServiceObject primaryObject,
          DataServiceObject secondaryObject,
          JournalLogDeviceStateCodes stateCode,
          params object[] paramObject)
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity , stateCode=" + (object)stateCode);
                if (!Journal.IsNeedJournal(primaryObject, secondaryObject))
                {
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity end without record journal.");
                }
                else
                {
                    Journaling journaling = new Journaling(typeof(RENBELIXDeviceActivity))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now
                    };
                    // For these output, zone-like and fault codes, secondaryObject must be a
                    // non-null RENBELIXPartition. Its key goes in the primary slot and the panel's key
                    // goes in the secondary slot. A wrong type throws InvalidCastException, which
                    // is not caught below.
                    if (stateCode == JournalLogDeviceStateCodes.GlassBreakBypassed || stateCode == JournalLogDeviceStateCodes.OutputActive || stateCode == JournalLogDeviceStateCodes.OutputInactive || stateCode == JournalLogDeviceStateCodes.Waiting || stateCode == JournalLogDeviceStateCodes.Command || stateCode == JournalLogDeviceStateCodes.Normal || stateCode == JournalLogDeviceStateCodes.Open || stateCode == JournalLogDeviceStateCodes.Alarm || stateCode == JournalLogDeviceStateCodes.Tamper || stateCode == JournalLogDeviceStateCodes.Bypassed || stateCode == JournalLogDeviceStateCodes.FaultAlarm)
                    {
                        journaling.PrimaryObjectKey = secondaryObject.ObjectKey;
                        journaling.PrimaryObjectType = typeof(RENBELIXPartition).FullName;
                        journaling.PrimaryObjectName = ((RENBELIXPanel)primaryObject).Name;
                        journaling.SecondaryObjectKey = primaryObject.ObjectKey;
                        journaling.SecondaryObjectType = typeof(RENBELIXPanel).FullName;
                        journaling.SecondaryObjectName = ((RENBELIXPartition)secondaryObject).Name;
                    }
                    else if (stateCode == JournalLogDeviceStateCodes.NotPartOfPanic || stateCode == JournalLogDeviceStateCodes.PartOfPanic)
                    {
                        journaling.PrimaryObjectKey = secondaryObject.ObjectKey;
                        journaling.PrimaryObjectType = typeof(RENBELIXZone).FullName;
                        journaling.PrimaryObjectName = ((RENBELIXPanel)primaryObject).Name;
                        journaling.SecondaryObjectKey = primaryObject.ObjectKey;
                        journaling.SecondaryObjectType = typeof(RENBELIXPanel).FullName;
                        journaling.SecondaryObjectName = ((Input)(RENBELIXZone)secondaryObject).Name;
                    }
                    else
                    {
                        // All other codes record only the panel. secondaryObject is then used only
                        // by IsNeedJournal.
                        journaling.PrimaryObjectKey = primaryObject.ObjectKey;
                        journaling.PrimaryObjectType = typeof(RENBELIXPanel).FullName;
                        journaling.PrimaryObjectName = ((RENBELIXPanel)primaryObject).Name;
                    }
                    // The numbering matches the other overload. Unlisted codes are sent as 0.
                    int num = 0;
                    switch (stateCode)
                    {
                        case JournalLogDeviceStateCodes.Disarmed:
                            num = 1;
                            break;
                        case JournalLogDeviceStateCodes.Armed:
                            num = 2;
                            break;
                        case JournalLogDeviceStateCodes.Stay:
                            num = 3;
                            break;
                        case JournalLogDeviceStateCodes.Away:
                            num = 4;
                            break;
                        case JournalLogDeviceStateCodes.NoDelay:
                            num = 5;
                            break;
                        case JournalLogDeviceStateCodes.InAlarm:
                            num = 6;
                            break;
                        case JournalLogDeviceStateCodes.SilentAlarm:
                            num = 7;
                            break;
                        case JournalLogDeviceStateCodes.Alerted:
                            num = 8;
                            break;
                        case JournalLogDeviceStateCodes.GlassBreakActive:
                            num = 9;
                            break;
                        case JournalLogDeviceStateCodes.GlassBreakBypassed:
                            num = 10;
                            break;
                        case JournalLogDeviceStateCodes.OutputActive:
                            num = 11;
                            break;
                        case JournalLogDeviceStateCodes.OutputInactive:
                            num = 12;
                            break;
                        case JournalLogDeviceStateCodes.Waiting:
                            num = 13;
                            break;
                        case JournalLogDeviceStateCodes.Command:
                            num = 14;
                            break;
                        case JournalLogDeviceStateCodes.Normal:
                            num = 15;
                            break;
                        case JournalLogDeviceStateCodes.Open:
                            num = 16;
                            break;
                        case JournalLogDeviceStateCodes.Alarm:
                            num = 17;
                            break;
                        case JournalLogDeviceStateCodes.Tamper:
                            num = 18;
                            // Tamper and FaultAlarm need at least one element in paramObject. With
                            // an empty array, IndexOutOfRangeException escapes the catch blocks.
                            // The value is stored as the "UserCode" item.
                            journaling.AddMessageItem("UserCode", paramObject[0].ToString());
                            break;
                        case JournalLogDeviceStateCodes.Trouble:
                            num = 19;
                            break;
                        case JournalLogDeviceStateCodes.Bypassed:
                            num = 20;
                            break;
                        case JournalLogDeviceStateCodes.FaultAlarm:
                            num = 21;
                            journaling.AddMessageItem("UserCode", paramObject[0].ToString());
                            break;
                        case JournalLogDeviceStateCodes.NonLatched:
                            num = 22;
                            break;
                        case JournalLogDeviceStateCodes.Latched:
                            num = 23;
                            break;
                        case JournalLogDeviceStateCodes.NonSupervised:
                            num = 24;
                            break;
                        case JournalLogDeviceStateCodes.Supervised:
                            num = 25;
                            break;
                        case JournalLogDeviceStateCodes.Repetitive:
                            num = 26;
                            break;
                        case JournalLogDeviceStateCodes.NonRepetitive:
                            num = 27;
                            break;
                        case JournalLogDeviceStateCodes.ArmFollowee:
                            num = 28;
                            break;
                        case JournalLogDeviceStateCodes.DisarmFollowee:
                            num = 29;
                            break;
                        case JournalLogDeviceStateCodes.ServiceRequest:
                            num = 30;
                            break;
                        case JournalLogDeviceStateCodes.RingDelayZero:
                            num = 31;
                            break;
                        case JournalLogDeviceStateCodes.RingDelayTin:
                            num = 32;
                            break;
                        case JournalLogDeviceStateCodes.RingDelayShort:
                            num = 33;
                            break;
                        case JournalLogDeviceStateCodes.RingDelayLong:
                            num = 34;
                            break;
                        case JournalLogDeviceStateCodes.NotPartOfPanic:
                            num = 35;
                            break;
                        case JournalLogDeviceStateCodes.PartOfPanic:
                            num = 36;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonKeyswitch:
                            num = 39;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonKeypad:
                            num = 40;
                            break;
                        // The cases are listed out of numeric order, but the mapping is the same
                        // as in the other overload: Programmer 37, Installer 38.
                        case JournalLogDeviceStateCodes.BypassReasonProgrammer:
                            num = 37;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonInstaller:
                            num = 38;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonCellTest:
                            num = 41;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonReport:
                            num = 42;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonAutoBypass:
                            num = 43;
                            break;
                        case JournalLogDeviceStateCodes.BypassReasonShortedCrossZone:
                            num = 44;
                            break;
                        case JournalLogDeviceStateCodes.AccessGranted:
                            num = 45;
                            break;
                        case JournalLogDeviceStateCodes.AccessDenied:
                            num = 46;
                            break;
                        case JournalLogDeviceStateCodes.RequestToExit:
                            num = 47;
                            break;
                        case JournalLogDeviceStateCodes.DuressAlarm:
                            num = 48;
                            break;
                    }
                    RENBELIXServerComponentTrace.WriteLine("StateCode: " + (object)stateCode);
                    journaling.AddMessageItem("StateCode", stateCode.ToString());
                    journaling.SetMessageCode(DeviceActivityJournalTags.Cause.ToString(), typeof(JournalLogDeviceStateCodes).FullName + "_" + (object)stateCode, num);
                    ServerResult serverResult = journaling.Send();
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Journals a device error without the monitoring-station check, so it is always attempted.
        /// No exception leaves this method; every failure is only traced.
        /// </summary>
        public static void JournalDeviceError(
          RENBELIXPanel panel,
          DataServiceObject primaryObject,
          JournalLogDeviceErrorCodes errorCode,
          string errorMessage,
          string errorMessage2 = "")
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError, panel: " + panel.Name + ", error: " + (object)errorCode);
                // primaryObject must not be null. Otherwise the NullReferenceException lands in
                // the general catch and the error goes unrecorded.
                Journaling journaling = new Journaling(typeof(RENBELIXDeviceError))
                {
                    MessageUTC = DateTime.UtcNow,
                    MessageDateTime = DateTime.Now,
                    PrimaryObjectKey = primaryObject.ObjectKey,
                    PrimaryObjectType = typeof(RENBELIXPanel).FullName,
                    PrimaryObjectName = panel.Name
                };
                journaling.AddMessageItem("ErrorCode", errorMessage);
                journaling.AddMessageItem("ErrorCode2", errorMessage2);
                journaling.AddMessageItem("StateCode", errorCode.ToString());
                // The free-text errorMessage is the message key, with the fixed format id 2, so
                // distinct texts produce distinct keys.
                journaling.SetMessageCode(SystemErrorJournalTags.Cause.ToString(), errorMessage, 2);
                ServerResult serverResult = journaling.Send();
                if (serverResult != null && serverResult.Exception != null)
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError.result.Exception:" + serverResult.Exception.ToString());
            }
            catch (MessageLoggingException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError.result.Exception:" + ex.ToString(), TraceLevel.Error);
            }
            catch (DataServiceException ex)
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError.result.Exception:" + ex.ToString(), TraceLevel.Error);
            }
            catch (Exception ex)
            {
                // Tracing is wrapped in its own try so that a failing trace cannot throw out of an
                // error handler.
                try
                {
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError Exception:" + ex.ToString(), TraceLevel.Error);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Journals a driver lifecycle event tagged with this machine's name. This method has no
        /// try, so logging and data-service exceptions reach the caller.
        /// </summary>
        public static void JournalDriverActivity(
          JournalLogSystemActivityCodes activityCode)
        {
            RENBELIXServerComponentTrace.WriteLine("Journal:" + (object)activityCode);
            Journaling journaling = new Journaling(typeof(SystemActivity))
            {
                MessageUTC = DateTime.UtcNow,
                MessageDateTime = DateTime.Now
            };
            journaling.AddMessageItem("Node", Environment.MachineName);
            // Format id 5520 is fixed. Only the activity code name varies the key.
            journaling.SetMessageCode(SystemActivityJournalTags.Cause.ToString(), activityCode.ToString(), 5520);
            ServerResult serverResult = journaling.Send();
            if (serverResult != null && serverResult.Exception != null)
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDriverActivity.result.Exception:" + serverResult.Exception.ToString());
        }

        /// <summary>
        /// Driver errors use the same fixed id 5520, with the error code name as the key. All
        /// exceptions are swallowed after tracing.
        /// </summary>
        public static void JournalDriverError(
          JournalLogSystemErrorCodes activityCode,
          string errorMessage)
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDriverError:" + (object)activityCode + ", errorMessage:" + errorMessage);
                Journaling journaling = new Journaling(typeof(SystemError))
                {
                    MessageUTC = DateTime.UtcNow,
                    MessageDateTime = DateTime.Now
                };
                // The error text is stored under the "Node" item name, not the machine name as in
                // JournalDriverActivity.
                journaling.AddMessageItem("Node", errorMessage);
                journaling.SetMessageCode(SystemErrorJournalTags.Cause.ToString(), activityCode.ToString(), 5520);
                ServerResult serverResult = journaling.Send();
                if (serverResult != null && serverResult.Exception != null)
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDriverError.result.Exception:" + serverResult.Exception.ToString());
            }
            catch (Exception ex)
            {
                try
                {
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError Exception:" + ex.ToString(), TraceLevel.Error);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Decides whether a zone or partition event goes to the journal. Zones are checked before
        /// partitions, and primary before secondary, so a zone's flag overrides a partition's.
        /// Anything else, including panels and nulls, returns true.
        /// </summary>
        private static bool IsNeedJournal(
          DataServiceObject primaryObject,
          DataServiceObject secondaryObject)
        {
            if (primaryObject is RENBELIXZone)
                return ((Input)(primaryObject as RENBELIXZone)).SendToMonitorStation;
            if (secondaryObject is RENBELIXZone)
                return ((Input)(secondaryObject as RENBELIXZone)).SendToMonitorStation;
            if (primaryObject is RENBELIXPartition)
                return (primaryObject as RENBELIXPartition).SendMonitoringStation;
            // Both objects null, or neither a zone nor a partition, yields true, so such messages
            // are always written.
            return !(secondaryObject is RENBELIXPartition) || (secondaryObject as RENBELIXPartition).SendMonitoringStation;
        }
    }
}
