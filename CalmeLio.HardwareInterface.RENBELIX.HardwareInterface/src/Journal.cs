/*
 * Builds and sends journal messages for alarm panel, partition and zone state changes, device
 * activity, device errors and driver lifecycle events, through static methods that share no state.
 * Most methods first trace their input, then ask IsNeedJournal whether the zone or partition
 * involved is flagged for the monitoring station, and only then fill a new Journaling message with
 * timestamps and primary and secondary keys, types and names. A code enum value is mapped to a
 * message format id, and SetMessageCode receives that id with a key built from the enum's full
 * type name and the value name, or from a code name or message text alone, before Send. Send
 * results are only traced. Exceptions are rethrown after tracing, swallowed, or left to escape,
 * depending on the method.
 */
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
            // Both catch clauses below rethrow, so this try only adds a trace line for logging and
            // data-service failures. Every other exception, including a failed cast, leaves the
            // method without that trace.
            try
            {
                // The trace runs before the IsNeedJournal gate, so every call is traced whether or
                // not a message is sent. The cast here also throws InvalidCastException for any
                // non-panel object, and NullReferenceException for null.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalPanelObjectChangeState name: " + ((RENBELIXPanel)primaryObject).Name + ", statecode:" + stateCode);
                // A panel is neither a zone nor a partition, so with a null secondary this check
                // returns true and the message is always written.
                if (!Journal.IsNeedJournal(primaryObject, null))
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
                    // Panel messages carry only a primary object. No secondary key, type or name
                    // is set on this path.
                    journaling.PrimaryObjectKey = primaryObject.ObjectKey;
                    ObjectChangeStateMessageFormats stateMessageFormats;
                    // Four statuses map to formats with a Panel prefix. Trouble and Tamper map to
                    // the general Trouble and Tamper formats. The chosen format is passed as an
                    // int to SetMessageCode below.
                    switch (stateCode)
                    {
                        case RENBELIXPanelStatus.Unknown:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelUnknown;
                            break;
                        case RENBELIXPanelStatus.Offline:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelOffline;
                            break;
                        case RENBELIXPanelStatus.Online:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelOnline;
                            break;
                        case RENBELIXPanelStatus.Disabled:
                            stateMessageFormats = ObjectChangeStateMessageFormats.PanelDisabled;
                            break;
                        case RENBELIXPanelStatus.Trouble:
                            stateMessageFormats = ObjectChangeStateMessageFormats.Trouble;
                            break;
                        case RENBELIXPanelStatus.Tamper:
                            stateMessageFormats = ObjectChangeStateMessageFormats.Tamper;
                            break;
                        default:
                            // ServerComponentException is not one of the two caught types, so an
                            // unmapped status is not traced here and reaches the caller.
                            throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
                    }
                    // Type and name are filled in only after the switch, so an unsupported status
                    // throws before they are set. The type is always the RENBELIXPanel full name,
                    // whatever the runtime type of primaryObject.
                    journaling.PrimaryObjectType = typeof(RENBELIXPanel).FullName;
                    // The name is read through the same cast as in the opening trace line, so this
                    // line cannot fail if that line succeeded.
                    journaling.PrimaryObjectName = ((RENBELIXPanel)primaryObject).Name;
                    // The message key is the enum's full type name joined to the value name by
                    // "_", e.g. the RENBELIXPanelStatus full name + "_Online". The int is the
                    // matching format id, so the key and the id must change together.
                    journaling.SetMessageCode(ObjectChangeStateJournalTags.StateCode.ToString(), typeof(RENBELIXPanelStatus).FullName + "_" + stateCode, (int)stateMessageFormats);
                    // Only the result's Exception is examined. A null result is accepted without
                    // any trace.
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
                // The trace text matches the MessageLoggingException case, so the two failures can
                // be told apart only through ex.ToString().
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
            // Logging and data-service exceptions are traced and rethrown. Cast failures and
            // unsupported codes escape untraced.
            try
            {
                // panel.Name is read here, before any check, so panel must be non-null on both
                // paths, even when a partition object is given.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalPartitionObjectChangeState panel: " + panel.Name + " partitionNumber: " + partitionNumber + ", statecode:" + stateCode);
                // The partition's SendMonitoringStation flag decides whether to write. A null
                // primaryObject always passes.
                if (!Journal.IsNeedJournal(primaryObject, null))
                {
                    // Reached only when primaryObject is a RENBELIXZone or RENBELIXPartition whose
                    // monitoring flag is false. In that case nothing is sent and no exception is
                    // raised.
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState end without record journal.");
                }
                else
                {
                    // Partition messages carry both UTC and local server time. No
                    // MessageLocaleOffset is set, unlike panel messages.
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
                        // With a partition object present, the primary key is the partition's key,
                        // not the panel's.
                        journaling.PrimaryObjectKey = primaryObject.ObjectKey;
                        // The primary type is the partition type, while the primary name set next
                        // is the panel's name.
                        journaling.PrimaryObjectType = typeof(RENBELIXPartition).FullName;
                        // The panel name goes in the primary name slot, so a reader sees which
                        // panel owns the partition.
                        journaling.PrimaryObjectName = panel.Name;
                        // The secondary type repeats the partition type and no secondary key is
                        // set. The partition is identified only by name here.
                        journaling.SecondaryObjectType = typeof(RENBELIXPartition).FullName;
                        // The cast requires primaryObject to be a RENBELIXPartition. Any other
                        // DataServiceObject throws InvalidCastException, which neither catch
                        // clause handles.
                        journaling.SecondaryObjectName = ((RENBELIXPartition)primaryObject).Name;
                    }
                    else
                    {
                        // Without a partition object, the panel itself is the primary key and
                        // type. The partition is known only by its number, e.g. "3".
                        journaling.PrimaryObjectKey = panel.ObjectKey;
                        // This path leaves SecondaryObjectKey and SecondaryObjectType unset. Only
                        // the partition number text identifies the partition.
                        journaling.PrimaryObjectType = typeof(RENBELIXPanel).FullName;
                        journaling.PrimaryObjectName = panel.Name;
                        // The number is written in plain decimal form, so partition 12 appears as
                        // "12".
                        journaling.SecondaryObjectName = partitionNumber.ToString();
                    }
                    ObjectChangeStateMessageFormats stateMessageFormats;
                    // Ten partition codes are mapped, each to the format with the same name. Any
                    // other code reaches the throwing default.
                    switch (stateCode)
                    {
                        case JournalLogPartitionObjectChangeStateCodes.Disarmed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.Disarmed;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.AwayArmed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.AwayArmed;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.StayArmed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.StayArmed;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.Busy:
                            stateMessageFormats = ObjectChangeStateMessageFormats.Busy;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.Alarm:
                            stateMessageFormats = ObjectChangeStateMessageFormats.Alarm;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.AwayNoDelayArmed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.AwayNoDelayArmed;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.StayNoDelayArmed:
                            stateMessageFormats = ObjectChangeStateMessageFormats.StayNoDelayArmed;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.ReadyToForceArm:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ReadyToForceArm;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.Ready:
                            stateMessageFormats = ObjectChangeStateMessageFormats.Ready;
                            break;
                        case JournalLogPartitionObjectChangeStateCodes.NotReady:
                            stateMessageFormats = ObjectChangeStateMessageFormats.NotReady;
                            break;
                        default:
                            // Codes not listed here throw ServerComponentException, which
                            // propagates past the catch blocks below.
                            throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
                    }
                    // For AwayArmed, the key is the full name of
                    // JournalLogPartitionObjectChangeStateCodes followed by "_AwayArmed", paired
                    // with the AwayArmed format id.
                    journaling.SetMessageCode(ObjectChangeStateJournalTags.StateCode.ToString(), typeof(JournalLogPartitionObjectChangeStateCodes).FullName + "_" + stateCode, (int)stateMessageFormats);
                    // Sent only after the key, the format and every object field are set. Nothing
                    // is queued if an earlier line throws.
                    ServerResult serverResult = journaling.Send();
                    // A failure reported inside the result is traced but not thrown, so the caller
                    // cannot tell it from success.
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalPartitionObjectChangeState.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                // The trace text does not name the partition method, so partition failures look
                // the same in the trace as panel and zone ones.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                // Rethrown after tracing, as in the other state-change methods.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Journals a zone state with partition context. Without a zone object (secondaryObject
        /// null) the partition's key is the primary key. primaryObject is cast to RENBELIXPartition.
        /// </summary>
        public static void JournalZoneObjectChangeState(
          RENBELIXPanel panel,
          DataServiceObject primaryObject,
          DataServiceObject secondaryObject,
          int partitionNumber,
          int zoneNumber,
          JournalLogZoneObjectChangeStateCodes stateCode)
        {
            // Only MessageLoggingException and DataServiceException are caught, and both are
            // rethrown. Casts, null objects and unsupported codes escape untraced.
            try
            {
                // The partition and zone numbers are traced even when objects are given, so the
                // trace shows both even when the message uses names.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalZoneObjectChangeState, panel: " + panel.Name + " partitionNumber: " + partitionNumber + " zoneNumber: " + zoneNumber + " statecode:" + stateCode);
                // The zone's SendToMonitorStation flag takes precedence over the partition flag
                // here, because IsNeedJournal tests zones first.
                if (!Journal.IsNeedJournal(primaryObject, secondaryObject))
                {
                    // Also reached when secondaryObject is null and the partition's
                    // SendMonitoringStation is false. Example: no zone object, partition flag
                    // false, so nothing is sent.
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState end without record journal.");
                }
                else
                {
                    // The primary key is the zone's key when a zone is given, otherwise the
                    // partition's key. If both objects are null, reading ObjectKey throws
                    // NullReferenceException, which is not caught.
                    Journaling journaling = new Journaling(typeof(RENBELIXObjectChangedState))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now,
                        PrimaryObjectKey = (secondaryObject ?? primaryObject).ObjectKey
                    };
                    ObjectChangeStateMessageFormats stateMessageFormats;
                    // Eight zone codes are mapped, each to the format with the same name.
                    switch (stateCode)
                    {
                        case JournalLogZoneObjectChangeStateCodes.ZoneRestored:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneRestored;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneOpen:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneOpen;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneAlarm:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneAlarm;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneTamper:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneTamper;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneFault:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneFault;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneAlarmRestore:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneAlarmRestore;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneTamperRestore:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneTamperRestore;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneFaultRestore:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneFaultRestore;
                            break;
                        default:
                            // Any other zone code throws here, after the message object has been
                            // created but before anything is sent.
                            throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
                    }
                    // The primary type is the zone type, while the primary name is the partition's
                    // name. It is read through a cast that requires primaryObject to be a
                    // RENBELIXPartition, so a null or other object throws.
                    journaling.PrimaryObjectType = typeof(RENBELIXZone).FullName;
                    journaling.PrimaryObjectName = ((RENBELIXPartition)primaryObject).Name;
                    // Both branches set the secondary key to the partition's key and the secondary
                    // type to the partition type. They differ only in the secondary name: the
                    // zone's Name, or the zone number as text, e.g. "12".
                    if (secondaryObject != null)
                    {
                        journaling.SecondaryObjectKey = primaryObject.ObjectKey;
                        journaling.SecondaryObjectType = typeof(RENBELIXPartition).FullName;
                        // secondaryObject must be a RENBELIXZone here, or the cast throws
                        // InvalidCastException, which is not caught.
                        journaling.SecondaryObjectName = ((RENBELIXZone)secondaryObject).Name;
                    }
                    else
                    {
                        journaling.SecondaryObjectKey = primaryObject.ObjectKey;
                        journaling.SecondaryObjectType = typeof(RENBELIXPartition).FullName;
                        // Used when the zone object is missing. The zone number stands in for its
                        // name, while the key still points at the partition.
                        journaling.SecondaryObjectName = zoneNumber.ToString();
                    }
                    // The key has the same form as in the partition method, but it uses the zone
                    // code enum's full name, e.g. followed by "_ZoneAlarm".
                    journaling.SetMessageCode(ObjectChangeStateJournalTags.StateCode.ToString(), typeof(JournalLogZoneObjectChangeStateCodes).FullName + "_" + stateCode, (int)stateMessageFormats);
                    // Reached only after every field is set. An unsupported code or failed cast
                    // earlier means nothing is sent.
                    ServerResult serverResult = journaling.Send();
                    // Only Exception is checked. A null result passes without a trace.
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalZoneObjectChangeState.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                // Rethrown after tracing, so the caller must be ready for logging failures from
                // this overload.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                // Same handling and trace text as the logging failure above.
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
            // Exceptions other than the two caught types, such as a failed zone cast or an
            // unsupported code, leave this method untraced.
            try
            {
                // panel.Name is read here before any check, so a null panel throws
                // NullReferenceException even when a zone object is given.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalZoneObjectChangeState, panel: " + panel.Name + " zoneNumber: " + zoneNumber + " , statecode:" + stateCode);
                // A zone's SendToMonitorStation flag decides whether to write. A null
                // primaryObject always passes.
                if (!Journal.IsNeedJournal(primaryObject, null))
                {
                    // Reached only when primaryObject is a zone with SendToMonitorStation false,
                    // or a partition with SendMonitoringStation false. A null or panel
                    // primaryObject never lands here.
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState end without record journal.");
                }
                else
                {
                    // Local and UTC times are both recorded. No locale offset is set.
                    Journaling journaling = new Journaling(typeof(RENBELIXObjectChangedState))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now
                    };
                    // With a zone object, the zone's key is primary and both type slots hold the
                    // zone type. The panel name fills the primary name.
                    if (primaryObject != null)
                    {
                        journaling.PrimaryObjectKey = primaryObject.ObjectKey;
                        journaling.PrimaryObjectName = panel.Name;
                        journaling.PrimaryObjectType = typeof(RENBELIXZone).FullName;
                        journaling.SecondaryObjectType = typeof(RENBELIXZone).FullName;
                        // primaryObject must be a RENBELIXZone, or this cast throws
                        // InvalidCastException, which is not caught.
                        journaling.SecondaryObjectName = ((RENBELIXZone)primaryObject).Name;
                    }
                    else
                    {
                        // Without a zone object, the panel's key and type become primary, but the
                        // secondary type is still the zone type. No secondary key is set.
                        journaling.PrimaryObjectKey = panel.ObjectKey;
                        journaling.PrimaryObjectName = panel.Name;
                        journaling.PrimaryObjectType = typeof(RENBELIXPanel).FullName;
                        journaling.SecondaryObjectType = typeof(RENBELIXZone).FullName;
                        // The zone number text stands in for the zone name, e.g. "7" for zone 7.
                        journaling.SecondaryObjectName = zoneNumber.ToString();
                    }
                    ObjectChangeStateMessageFormats stateMessageFormats;
                    // The same eight codes as the partition-context overload, listed with ZoneOpen
                    // first. The order of the cases does not change the mapping.
                    switch (stateCode)
                    {
                        case JournalLogZoneObjectChangeStateCodes.ZoneOpen:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneOpen;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneRestored:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneRestored;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneAlarm:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneAlarm;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneTamper:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneTamper;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneFault:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneFault;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneAlarmRestore:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneAlarmRestore;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneTamperRestore:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneTamperRestore;
                            break;
                        case JournalLogZoneObjectChangeStateCodes.ZoneFaultRestore:
                            stateMessageFormats = ObjectChangeStateMessageFormats.ZoneFaultRestore;
                            break;
                        default:
                            // Unmapped zone codes throw ServerComponentException, which passes
                            // through both catch clauses to the caller.
                            throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
                    }
                    // The key uses the zone code enum's full name, so messages from both zone
                    // overloads share the same key for the same code.
                    journaling.SetMessageCode(ObjectChangeStateJournalTags.StateCode.ToString(), typeof(JournalLogZoneObjectChangeStateCodes).FullName + "_" + stateCode, (int)stateMessageFormats);
                    // Sent only after the object fields and the message code are both set.
                    ServerResult serverResult = journaling.Send();
                    // A result exception is traced but not raised, so the caller continues as if
                    // the send succeeded.
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalZoneObjectChangeState.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                // The trace text names the general object-change method rather than this overload,
                // but the exception itself is rethrown unchanged.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                // Same trace and rethrow as the logging failure case.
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
            // Only logging and data-service exceptions are traced and rethrown. A null panel or
            // other failure escapes untraced.
            try
            {
                // panel must be non-null, because its Name is read here before anything else.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity,  panel: " + panel.Name + " , stateCode=" + stateCode);
                // Either object being a zone with monitoring off, or a partition with monitoring
                // off, suppresses the message. Zone flags are checked first.
                if (!Journal.IsNeedJournal(primaryObject, secondaryObject))
                {
                    // Reached when either object is a zone with SendToMonitorStation false, or,
                    // with no zone involved, a partition with SendMonitoringStation false.
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity end without record journal.");
                }
                else
                {
                    // Device activity messages use the RENBELIXDeviceActivity message type, unlike
                    // the state-change methods, which use RENBELIXObjectChangedState.
                    Journaling journaling = new Journaling(typeof(RENBELIXDeviceActivity))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now
                    };
                    // Only the presence of primaryObject is tested. The key and name written are
                    // the panel's, not the primaryObject's.
                    if (primaryObject != null)
                    {
                        journaling.PrimaryObjectKey = panel.ObjectKey;
                        journaling.PrimaryObjectName = panel.Name;
                    }
                    // Only key and name are set for the secondary object, never its type. A
                    // secondary object that is neither a partition nor a zone leaves these fields
                    // unset, though it still went through IsNeedJournal.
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
                            journaling.SecondaryObjectName = ((RENBELIXZone)secondaryObject).Name;
                        }
                    }
                    // Unlisted codes have no default case, so they are sent with format id 0
                    // instead of throwing.
                    int formatId = 0;
                    // Each listed code maps to the DeviceActivityMessageFormats member with the
                    // same name, except SystemBellTroubleRestore, which maps to
                    // SystemBellTroubleRestoral.
                    switch (stateCode)
                    {
                        case JournalLogDeviceStateCodes.DuressAlarm:
                            formatId = (int)DeviceActivityMessageFormats.DuressAlarm;
                            break;
                        case JournalLogDeviceStateCodes.FKeyAlarm:
                            formatId = (int)DeviceActivityMessageFormats.FKeyAlarm;
                            break;
                        case JournalLogDeviceStateCodes.AKeyAlarm:
                            formatId = (int)DeviceActivityMessageFormats.AKeyAlarm;
                            break;
                        case JournalLogDeviceStateCodes.PKeyAlarm:
                            formatId = (int)DeviceActivityMessageFormats.PKeyAlarm;
                            break;
                        case JournalLogDeviceStateCodes.FKeyRestoral:
                            formatId = (int)DeviceActivityMessageFormats.FKeyRestoral;
                            break;
                        case JournalLogDeviceStateCodes.AKeyRestoral:
                            formatId = (int)DeviceActivityMessageFormats.AKeyRestoral;
                            break;
                        case JournalLogDeviceStateCodes.PKeyRestoral:
                            formatId = (int)DeviceActivityMessageFormats.PKeyRestoral;
                            break;
                        case JournalLogDeviceStateCodes.AuxiliaryInputAlarm:
                            formatId = (int)DeviceActivityMessageFormats.AuxiliaryInputAlarm;
                            break;
                        case JournalLogDeviceStateCodes.AuxiliaryInputAlarmRestoral:
                            formatId = (int)DeviceActivityMessageFormats.AuxiliaryInputAlarmRestoral;
                            break;
                        case JournalLogDeviceStateCodes.ExitDelayInProgress:
                            formatId = (int)DeviceActivityMessageFormats.ExitDelayInProgress;
                            break;
                        case JournalLogDeviceStateCodes.EntryDelayInProgress:
                            formatId = (int)DeviceActivityMessageFormats.EntryDelayInProgress;
                            break;
                        case JournalLogDeviceStateCodes.KeypadLockout:
                            formatId = (int)DeviceActivityMessageFormats.KeypadLockout;
                            break;
                        case JournalLogDeviceStateCodes.KeypadBlanking:
                            formatId = (int)DeviceActivityMessageFormats.KeypadBlanking;
                            break;
                        case JournalLogDeviceStateCodes.CommandOutputInProgress:
                            formatId = (int)DeviceActivityMessageFormats.CommandOutputInProgress;
                            break;
                        case JournalLogDeviceStateCodes.InvalidAccessCode:
                            formatId = (int)DeviceActivityMessageFormats.InvalidAccessCode;
                            break;
                        case JournalLogDeviceStateCodes.FunctionNotAvailable:
                            formatId = (int)DeviceActivityMessageFormats.FunctionNotAvailable;
                            break;
                        case JournalLogDeviceStateCodes.FailToArm:
                            formatId = (int)DeviceActivityMessageFormats.FailToArm;
                            break;
                        case JournalLogDeviceStateCodes.UserClosing:
                            formatId = (int)DeviceActivityMessageFormats.UserClosing;
                            // For UserClosing, UserOpening, WirelessKeyLowBatteryTrouble and
                            // WirelessKeyLowBatteryTroubleRestore, parameter overwrites the secondary name set
                            // above. This switch must stay after the object assignment for that to
                            // hold.
                            journaling.SecondaryObjectName = parameter;
                            break;
                        case JournalLogDeviceStateCodes.SpecialClosing:
                            formatId = (int)DeviceActivityMessageFormats.SpecialClosing;
                            break;
                        case JournalLogDeviceStateCodes.PartialClosing:
                            formatId = (int)DeviceActivityMessageFormats.PartialClosing;
                            break;
                        // UserOpening, like UserClosing, replaces the secondary name with
                        // parameter, so the partition or zone name set above does not reach the
                        // message.
                        case JournalLogDeviceStateCodes.UserOpening:
                            formatId = (int)DeviceActivityMessageFormats.UserOpening;
                            journaling.SecondaryObjectName = parameter;
                            break;
                        case JournalLogDeviceStateCodes.SpecialOpening:
                            formatId = (int)DeviceActivityMessageFormats.SpecialOpening;
                            break;
                        case JournalLogDeviceStateCodes.PanelBatteryTrouble:
                            formatId = (int)DeviceActivityMessageFormats.PanelBatteryTrouble;
                            break;
                        case JournalLogDeviceStateCodes.PanelBatteryTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.PanelBatteryTroubleRestore;
                            break;
                        case JournalLogDeviceStateCodes.PanelACTrouble:
                            formatId = (int)DeviceActivityMessageFormats.PanelACTrouble;
                            break;
                        case JournalLogDeviceStateCodes.PanelACTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.PanelACTroubleRestore;
                            break;
                        case JournalLogDeviceStateCodes.SystemBellTrouble:
                            formatId = (int)DeviceActivityMessageFormats.SystemBellTrouble;
                            break;
                        case JournalLogDeviceStateCodes.SystemBellTroubleRestore:
                            // The code name ends in Restore and the format name ends in Restoral.
                            // Both names must stay as written for this case to compile.
                            formatId = (int)DeviceActivityMessageFormats.SystemBellTroubleRestoral;
                            break;
                        case JournalLogDeviceStateCodes.TLMLine1Trouble:
                            formatId = (int)DeviceActivityMessageFormats.TLMLine1Trouble;
                            break;
                        case JournalLogDeviceStateCodes.TLMLine1TroubleRestored:
                            formatId = (int)DeviceActivityMessageFormats.TLMLine1TroubleRestored;
                            break;
                        case JournalLogDeviceStateCodes.TLMLine2Trouble:
                            formatId = (int)DeviceActivityMessageFormats.TLMLine2Trouble;
                            break;
                        case JournalLogDeviceStateCodes.TLMLine2TroubleRestored:
                            formatId = (int)DeviceActivityMessageFormats.TLMLine2TroubleRestored;
                            break;
                        case JournalLogDeviceStateCodes.FTCTrouble:
                            formatId = (int)DeviceActivityMessageFormats.FTCTrouble;
                            break;
                        case JournalLogDeviceStateCodes.BufferNearFull:
                            formatId = (int)DeviceActivityMessageFormats.BufferNearFull;
                            break;
                        case JournalLogDeviceStateCodes.GeneralDeviceLowBattery:
                            formatId = (int)DeviceActivityMessageFormats.GeneralDeviceLowBattery;
                            break;
                        case JournalLogDeviceStateCodes.GeneralDeviceLowBatteryRestore:
                            formatId = (int)DeviceActivityMessageFormats.GeneralDeviceLowBatteryRestore;
                            break;
                        // parameter replaces the secondary name here too. When parameter is null,
                        // the name set from the secondary object is overwritten with null.
                        case JournalLogDeviceStateCodes.WirelessKeyLowBatteryTrouble:
                            formatId = (int)DeviceActivityMessageFormats.WirelessKeyLowBatteryTrouble;
                            journaling.SecondaryObjectName = parameter;
                            break;
                        case JournalLogDeviceStateCodes.WirelessKeyLowBatteryTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.WirelessKeyLowBatteryTroubleRestore;
                            journaling.SecondaryObjectName = parameter;
                            break;
                        case JournalLogDeviceStateCodes.HandheldKeypadLowBatteryTrouble:
                            formatId = (int)DeviceActivityMessageFormats.HandheldKeypadLowBatteryTrouble;
                            break;
                        case JournalLogDeviceStateCodes.HandheldKeypadLowBatteryTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.HandheldKeypadLowBatteryTroubleRestore;
                            break;
                        case JournalLogDeviceStateCodes.GeneralSystemTamper:
                            formatId = (int)DeviceActivityMessageFormats.GeneralSystemTamper;
                            break;
                        case JournalLogDeviceStateCodes.GeneralSystemTamperRestore:
                            formatId = (int)DeviceActivityMessageFormats.GeneralSystemTamperRestore;
                            break;
                        case JournalLogDeviceStateCodes.HomeAutomationTrouble:
                            formatId = (int)DeviceActivityMessageFormats.HomeAutomationTrouble;
                            break;
                        case JournalLogDeviceStateCodes.HomeAutomationTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.HomeAutomationTroubleRestore;
                            break;
                        case JournalLogDeviceStateCodes.TroubleStatus:
                            formatId = (int)DeviceActivityMessageFormats.TroubleStatus;
                            break;
                        case JournalLogDeviceStateCodes.TroubleStatusRestore:
                            formatId = (int)DeviceActivityMessageFormats.TroubleStatusRestore;
                            break;
                        case JournalLogDeviceStateCodes.FireTroubleAlarm:
                            formatId = (int)DeviceActivityMessageFormats.FireTroubleAlarm;
                            break;
                        case JournalLogDeviceStateCodes.FireTroubleAlarmRestore:
                            formatId = (int)DeviceActivityMessageFormats.FireTroubleAlarmRestore;
                            break;
                    }
                    // The raw enum name is added as an item as well as being part of the message
                    // key.
                    journaling.AddMessageItem("StateCode", stateCode.ToString());
                    // This method uses the DeviceStateCode tag, not the StateCode tag used by the
                    // object-change methods. An unlisted code still builds a key from its own
                    // name.
                    journaling.SetMessageCode(DeviceActivityJournalTags.DeviceStateCode.ToString(), typeof(JournalLogDeviceStateCodes).FullName + "_" + stateCode, formatId);
                    // Sent after the item and the code are set. A code with format id 0 is sent
                    // like any other.
                    ServerResult serverResult = journaling.Send();
                    // Only the result's Exception is traced. Send failures reported this way do
                    // not reach the caller.
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                // Rethrown after tracing, so callers of this overload must handle logging failures
                // themselves.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                // Same handling as the logging failure above.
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
            // Exceptions other than the two caught types, including failed casts and a missing
            // paramObject element, escape untraced.
            try
            {
                // This overload has no panel parameter, so the trace holds only the state code.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity , stateCode=" + stateCode);
                // For partition codes, the panel is primary and the partition secondary, so the
                // partition's SendMonitoringStation flag decides. Example: FailToArm with that
                // flag false sends nothing.
                if (!Journal.IsNeedJournal(primaryObject, secondaryObject))
                {
                    // Nothing is sent and no exception is raised on this path, so the caller
                    // cannot tell a suppressed message from a sent one.
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity end without record journal.");
                }
                else
                {
                    // Same message type and timestamps as the other device activity overload.
                    Journaling journaling = new Journaling(typeof(RENBELIXDeviceActivity))
                    {
                        MessageUTC = DateTime.UtcNow,
                        MessageDateTime = DateTime.Now
                    };
                    // For these partition codes, secondaryObject must be a
                    // non-null RENBELIXPartition. Its key goes in the primary slot and the panel's key
                    // goes in the secondary slot. A wrong type throws InvalidCastException, which
                    // is not caught below.
                    if (stateCode == JournalLogDeviceStateCodes.ExitDelayInProgress || stateCode == JournalLogDeviceStateCodes.EntryDelayInProgress || stateCode == JournalLogDeviceStateCodes.KeypadLockout || stateCode == JournalLogDeviceStateCodes.KeypadBlanking || stateCode == JournalLogDeviceStateCodes.CommandOutputInProgress || stateCode == JournalLogDeviceStateCodes.InvalidAccessCode || stateCode == JournalLogDeviceStateCodes.FunctionNotAvailable || stateCode == JournalLogDeviceStateCodes.FailToArm || stateCode == JournalLogDeviceStateCodes.UserClosing || stateCode == JournalLogDeviceStateCodes.PartialClosing || stateCode == JournalLogDeviceStateCodes.UserOpening)
                    {
                        journaling.PrimaryObjectKey = secondaryObject.ObjectKey;
                        journaling.PrimaryObjectType = typeof(RENBELIXPartition).FullName;
                        // The primary name is the panel's name even though the primary key and
                        // type are the partition's.
                        journaling.PrimaryObjectName = ((RENBELIXPanel)primaryObject).Name;
                        // The panel's own key moves to the secondary slot, labeled with the panel
                        // type.
                        journaling.SecondaryObjectKey = primaryObject.ObjectKey;
                        journaling.SecondaryObjectType = typeof(RENBELIXPanel).FullName;
                        // The partition's name is the secondary name, so names and keys sit in
                        // opposite slots.
                        journaling.SecondaryObjectName = ((RENBELIXPartition)secondaryObject).Name;
                    }
                    else if (stateCode == JournalLogDeviceStateCodes.GeneralDeviceLowBattery || stateCode == JournalLogDeviceStateCodes.GeneralDeviceLowBatteryRestore)
                    {
                        // For the two general device low-battery codes, the zone's key is primary
                        // and the panel's key is secondary. This mirrors the partition layout but
                        // uses the zone type.
                        journaling.PrimaryObjectKey = secondaryObject.ObjectKey;
                        journaling.PrimaryObjectType = typeof(RENBELIXZone).FullName;
                        journaling.PrimaryObjectName = ((RENBELIXPanel)primaryObject).Name;
                        journaling.SecondaryObjectKey = primaryObject.ObjectKey;
                        journaling.SecondaryObjectType = typeof(RENBELIXPanel).FullName;
                        // secondaryObject must be a RENBELIXZone here, or this cast throws
                        // InvalidCastException, which is not caught. A null secondaryObject has
                        // already failed at the key line above.
                        journaling.SecondaryObjectName = ((RENBELIXZone)secondaryObject).Name;
                    }
                    else
                    {
                        // All other codes record only the panel. secondaryObject is then used only
                        // by IsNeedJournal.
                        journaling.PrimaryObjectKey = primaryObject.ObjectKey;
                        // This path sets no secondary fields, so any partition or zone passed in
                        // is not named in the message.
                        journaling.PrimaryObjectType = typeof(RENBELIXPanel).FullName;
                        journaling.PrimaryObjectName = ((RENBELIXPanel)primaryObject).Name;
                    }
                    // The numbering matches the other overload. Unlisted codes are sent as 0.
                    int formatId = 0;
                    // Apart from the UserCode items, the mapping is the same as in the
                    // panel-parameter overload, including SystemBellTroubleRestore mapping to
                    // SystemBellTroubleRestoral.
                    switch (stateCode)
                    {
                        case JournalLogDeviceStateCodes.DuressAlarm:
                            formatId = (int)DeviceActivityMessageFormats.DuressAlarm;
                            break;
                        case JournalLogDeviceStateCodes.FKeyAlarm:
                            formatId = (int)DeviceActivityMessageFormats.FKeyAlarm;
                            break;
                        case JournalLogDeviceStateCodes.AKeyAlarm:
                            formatId = (int)DeviceActivityMessageFormats.AKeyAlarm;
                            break;
                        case JournalLogDeviceStateCodes.PKeyAlarm:
                            formatId = (int)DeviceActivityMessageFormats.PKeyAlarm;
                            break;
                        case JournalLogDeviceStateCodes.FKeyRestoral:
                            formatId = (int)DeviceActivityMessageFormats.FKeyRestoral;
                            break;
                        case JournalLogDeviceStateCodes.AKeyRestoral:
                            formatId = (int)DeviceActivityMessageFormats.AKeyRestoral;
                            break;
                        case JournalLogDeviceStateCodes.PKeyRestoral:
                            formatId = (int)DeviceActivityMessageFormats.PKeyRestoral;
                            break;
                        case JournalLogDeviceStateCodes.AuxiliaryInputAlarm:
                            formatId = (int)DeviceActivityMessageFormats.AuxiliaryInputAlarm;
                            break;
                        case JournalLogDeviceStateCodes.AuxiliaryInputAlarmRestoral:
                            formatId = (int)DeviceActivityMessageFormats.AuxiliaryInputAlarmRestoral;
                            break;
                        case JournalLogDeviceStateCodes.ExitDelayInProgress:
                            formatId = (int)DeviceActivityMessageFormats.ExitDelayInProgress;
                            break;
                        case JournalLogDeviceStateCodes.EntryDelayInProgress:
                            formatId = (int)DeviceActivityMessageFormats.EntryDelayInProgress;
                            break;
                        case JournalLogDeviceStateCodes.KeypadLockout:
                            formatId = (int)DeviceActivityMessageFormats.KeypadLockout;
                            break;
                        case JournalLogDeviceStateCodes.KeypadBlanking:
                            formatId = (int)DeviceActivityMessageFormats.KeypadBlanking;
                            break;
                        case JournalLogDeviceStateCodes.CommandOutputInProgress:
                            formatId = (int)DeviceActivityMessageFormats.CommandOutputInProgress;
                            break;
                        case JournalLogDeviceStateCodes.InvalidAccessCode:
                            formatId = (int)DeviceActivityMessageFormats.InvalidAccessCode;
                            break;
                        case JournalLogDeviceStateCodes.FunctionNotAvailable:
                            formatId = (int)DeviceActivityMessageFormats.FunctionNotAvailable;
                            break;
                        case JournalLogDeviceStateCodes.FailToArm:
                            formatId = (int)DeviceActivityMessageFormats.FailToArm;
                            break;
                        case JournalLogDeviceStateCodes.UserClosing:
                            formatId = (int)DeviceActivityMessageFormats.UserClosing;
                            // UserClosing and UserOpening need at least one element in paramObject. With
                            // an empty array, IndexOutOfRangeException escapes the catch blocks.
                            // The value is stored as the "UserCode" item.
                            journaling.AddMessageItem("UserCode", paramObject[0].ToString());
                            break;
                        case JournalLogDeviceStateCodes.SpecialClosing:
                            formatId = (int)DeviceActivityMessageFormats.SpecialClosing;
                            break;
                        case JournalLogDeviceStateCodes.PartialClosing:
                            formatId = (int)DeviceActivityMessageFormats.PartialClosing;
                            break;
                        case JournalLogDeviceStateCodes.UserOpening:
                            formatId = (int)DeviceActivityMessageFormats.UserOpening;
                            // Same UserCode requirement as UserClosing. PartialClosing, although
                            // it uses the partition layout above, adds no UserCode item.
                            journaling.AddMessageItem("UserCode", paramObject[0].ToString());
                            break;
                        case JournalLogDeviceStateCodes.SpecialOpening:
                            formatId = (int)DeviceActivityMessageFormats.SpecialOpening;
                            break;
                        case JournalLogDeviceStateCodes.PanelBatteryTrouble:
                            formatId = (int)DeviceActivityMessageFormats.PanelBatteryTrouble;
                            break;
                        case JournalLogDeviceStateCodes.PanelBatteryTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.PanelBatteryTroubleRestore;
                            break;
                        case JournalLogDeviceStateCodes.PanelACTrouble:
                            formatId = (int)DeviceActivityMessageFormats.PanelACTrouble;
                            break;
                        case JournalLogDeviceStateCodes.PanelACTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.PanelACTroubleRestore;
                            break;
                        case JournalLogDeviceStateCodes.SystemBellTrouble:
                            formatId = (int)DeviceActivityMessageFormats.SystemBellTrouble;
                            break;
                        case JournalLogDeviceStateCodes.SystemBellTroubleRestore:
                            // As in the other overload, the Restore code maps to the Restoral
                            // format.
                            formatId = (int)DeviceActivityMessageFormats.SystemBellTroubleRestoral;
                            break;
                        case JournalLogDeviceStateCodes.TLMLine1Trouble:
                            formatId = (int)DeviceActivityMessageFormats.TLMLine1Trouble;
                            break;
                        case JournalLogDeviceStateCodes.TLMLine1TroubleRestored:
                            formatId = (int)DeviceActivityMessageFormats.TLMLine1TroubleRestored;
                            break;
                        case JournalLogDeviceStateCodes.TLMLine2Trouble:
                            formatId = (int)DeviceActivityMessageFormats.TLMLine2Trouble;
                            break;
                        case JournalLogDeviceStateCodes.TLMLine2TroubleRestored:
                            formatId = (int)DeviceActivityMessageFormats.TLMLine2TroubleRestored;
                            break;
                        case JournalLogDeviceStateCodes.FTCTrouble:
                            formatId = (int)DeviceActivityMessageFormats.FTCTrouble;
                            break;
                        case JournalLogDeviceStateCodes.BufferNearFull:
                            formatId = (int)DeviceActivityMessageFormats.BufferNearFull;
                            break;
                        case JournalLogDeviceStateCodes.GeneralDeviceLowBattery:
                            formatId = (int)DeviceActivityMessageFormats.GeneralDeviceLowBattery;
                            break;
                        case JournalLogDeviceStateCodes.GeneralDeviceLowBatteryRestore:
                            formatId = (int)DeviceActivityMessageFormats.GeneralDeviceLowBatteryRestore;
                            break;
                        case JournalLogDeviceStateCodes.HandheldKeypadLowBatteryTrouble:
                            formatId = (int)DeviceActivityMessageFormats.HandheldKeypadLowBatteryTrouble;
                            break;
                        case JournalLogDeviceStateCodes.HandheldKeypadLowBatteryTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.HandheldKeypadLowBatteryTroubleRestore;
                            break;
                        // The cases are listed out of numeric order, but the mapping is the same
                        // as in the other overload: WirelessKeyLowBatteryTrouble 37, its restore 38.
                        case JournalLogDeviceStateCodes.WirelessKeyLowBatteryTrouble:
                            formatId = (int)DeviceActivityMessageFormats.WirelessKeyLowBatteryTrouble;
                            break;
                        case JournalLogDeviceStateCodes.WirelessKeyLowBatteryTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.WirelessKeyLowBatteryTroubleRestore;
                            break;
                        case JournalLogDeviceStateCodes.GeneralSystemTamper:
                            formatId = (int)DeviceActivityMessageFormats.GeneralSystemTamper;
                            break;
                        case JournalLogDeviceStateCodes.GeneralSystemTamperRestore:
                            formatId = (int)DeviceActivityMessageFormats.GeneralSystemTamperRestore;
                            break;
                        case JournalLogDeviceStateCodes.HomeAutomationTrouble:
                            formatId = (int)DeviceActivityMessageFormats.HomeAutomationTrouble;
                            break;
                        case JournalLogDeviceStateCodes.HomeAutomationTroubleRestore:
                            formatId = (int)DeviceActivityMessageFormats.HomeAutomationTroubleRestore;
                            break;
                        case JournalLogDeviceStateCodes.TroubleStatus:
                            formatId = (int)DeviceActivityMessageFormats.TroubleStatus;
                            break;
                        case JournalLogDeviceStateCodes.TroubleStatusRestore:
                            formatId = (int)DeviceActivityMessageFormats.TroubleStatusRestore;
                            break;
                        case JournalLogDeviceStateCodes.FireTroubleAlarm:
                            formatId = (int)DeviceActivityMessageFormats.FireTroubleAlarm;
                            break;
                        case JournalLogDeviceStateCodes.FireTroubleAlarmRestore:
                            formatId = (int)DeviceActivityMessageFormats.FireTroubleAlarmRestore;
                            break;
                    }
                    // The state code is traced a second time here, just before the message items
                    // are added.
                    RENBELIXServerComponentTrace.WriteLine("StateCode: " + stateCode);
                    // The enum name is stored as the StateCode item next to any UserCode item
                    // added above.
                    journaling.AddMessageItem("StateCode", stateCode.ToString());
                    // Same tag and key form as the other overload, so the same code gives the same
                    // key from both.
                    journaling.SetMessageCode(DeviceActivityJournalTags.DeviceStateCode.ToString(), typeof(JournalLogDeviceStateCodes).FullName + "_" + stateCode, formatId);
                    // Sent only after the layout, the items and the code are all set.
                    ServerResult serverResult = journaling.Send();
                    // A result exception is only traced. The caller sees success.
                    if (serverResult != null && serverResult.Exception != null)
                        RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + serverResult.Exception.ToString());
                }
            }
            catch (MessageLoggingException ex)
            {
                // Rethrown after tracing, unlike JournalDeviceError, which swallows the same
                // exception type.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceActivity.result.Exception:" + ex.ToString(), TraceLevel.Error);
                throw;
            }
            catch (DataServiceException ex)
            {
                // Same handling as the logging failure above.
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
            // Every exception is caught below, so this method never throws. DriverManager calls it
            // from inside its own catch blocks, where a throw would leave those handlers.
            try
            {
                // A null panel throws here. The general catch traces it and the method returns
                // without journaling.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError, panel: " + panel.Name + ", error: " + errorCode);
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
                // errorMessage is stored under ErrorCode and errorMessage2 under ErrorCode2, while
                // the enum name goes under StateCode.
                journaling.AddMessageItem("ErrorCode", errorMessage);
                journaling.AddMessageItem("ErrorCode2", errorMessage2);
                // The error code's name is recorded only as an item. It does not take part in the
                // message key.
                journaling.AddMessageItem("StateCode", errorCode.ToString());
                // The free-text errorMessage is the message key, with the fixed format id 2, so
                // distinct texts produce distinct keys.
                journaling.SetMessageCode(SystemErrorJournalTags.ActivityCode.ToString(), errorMessage, (int)DeviceErrorMessageFormats.InvalidPanel);
                // The message is sent with no IsNeedJournal check, so zone and partition
                // monitoring flags have no effect on device errors.
                ServerResult serverResult = journaling.Send();
                // Only the result's Exception is traced. Nothing is thrown.
                if (serverResult != null && serverResult.Exception != null)
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError.result.Exception:" + serverResult.Exception.ToString());
            }
            catch (MessageLoggingException ex)
            {
                // Swallowed after tracing. Callers get no sign that the error was not journaled.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError.result.Exception:" + ex.ToString(), TraceLevel.Error);
            }
            catch (DataServiceException ex)
            {
                // Swallowed after tracing, like the logging failure above.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDeviceError.result.Exception:" + ex.ToString(), TraceLevel.Error);
            }
            catch (Exception ex)
            {
                // Tracing is wrapped in its own try so that a failing trace cannot throw out of an
                // error handler.
                try
                {
                    // Any other exception, such as a NullReferenceException from a null panel or
                    // primaryObject, is traced and swallowed.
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
            // Traced before the message is built, so the activity code appears in the trace even
            // when Send later fails.
            RENBELIXServerComponentTrace.WriteLine("Journal:" + activityCode);
            // Driver activity uses the SystemActivity message type and is not tied to any panel,
            // partition or zone object.
            Journaling journaling = new Journaling(typeof(SystemActivity))
            {
                MessageUTC = DateTime.UtcNow,
                MessageDateTime = DateTime.Now
            };
            // Environment.MachineName records which server produced the event.
            journaling.AddMessageItem("Node", Environment.MachineName);
            // Format id 5520 is fixed. Only the activity code name varies the key.
            journaling.SetMessageCode(SystemActivityJournalTags.ActivityCode.ToString(), activityCode.ToString(), (int)SystemActivityMessageFormats.DriverActivity);
            // No try surrounds this call, so logging or data-service exceptions go straight to the
            // caller.
            ServerResult serverResult = journaling.Send();
            // A failure reported in the result is only traced.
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
            // Every exception is caught below, so a failure here never reaches the caller.
            try
            {
                // The error text is traced before the message is built, so it stays in the trace
                // even if journaling fails.
                RENBELIXServerComponentTrace.WriteLine("Journal.JournalDriverError:" + activityCode + ", errorMessage:" + errorMessage);
                // Uses the SystemError message type, with no panel or device object attached.
                Journaling journaling = new Journaling(typeof(SystemError))
                {
                    MessageUTC = DateTime.UtcNow,
                    MessageDateTime = DateTime.Now
                };
                // The error text is stored under the "Node" item name, not the machine name as in
                // JournalDriverActivity.
                journaling.AddMessageItem("Node", errorMessage);
                // The key is just the error code's name. Every code shares the same DriverError
                // format id.
                journaling.SetMessageCode(SystemErrorJournalTags.ActivityCode.ToString(), activityCode.ToString(), (int)SystemErrorMessageFormats.DriverError);
                // Sent without any monitoring-station check.
                ServerResult serverResult = journaling.Send();
                // Only the result's Exception is traced.
                if (serverResult != null && serverResult.Exception != null)
                    RENBELIXServerComponentTrace.WriteLine("Journal.JournalDriverError.result.Exception:" + serverResult.Exception.ToString());
            }
            catch (Exception ex)
            {
                // Tracing failures are swallowed too, so nothing can escape from this handler.
                try
                {
                    // The trace text names JournalDeviceError, so driver-error failures appear
                    // under that label in the trace.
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
            // The first matching test decides. Example: a partition primary with
            // SendMonitoringStation true and a zone secondary with SendToMonitorStation false
            // returns false, because the secondary-zone test runs before the primary-partition
            // test.
            if (primaryObject is RENBELIXZone)
                return (primaryObject as RENBELIXZone).SendToMonitorStation;
            // A secondary zone is checked only when the primary is not a zone, so two zones are
            // decided by the primary's flag alone.
            if (secondaryObject is RENBELIXZone)
                return (secondaryObject as RENBELIXZone).SendToMonitorStation;
            // A primary partition is reached only when neither object is a zone. Its
            // SendMonitoringStation flag then decides.
            if (primaryObject is RENBELIXPartition)
                return (primaryObject as RENBELIXPartition).SendMonitoringStation;
            // Both objects null, or neither a zone nor a partition, yields true, so such messages
            // are always written.
            return !(secondaryObject is RENBELIXPartition) || (secondaryObject as RENBELIXPartition).SendMonitoringStation;
        }
    }
}
