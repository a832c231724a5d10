/*
 * Builds and sends journal messages for server-side events: state changes of DDS, DES and DEC
 * objects, elevator audit events, the DDS ICD version, driver activity and errors, and data
 * configuration errors. Each public static method follows the same order: create a Journaling for
 * a message type, stamp UTC and local time, fill in primary and secondary object fields, set a
 * message code with a format or message ID, then call Send. A failure reported through the
 * returned ServerResult is only traced and never thrown to the caller. Partition IDs come either
 * from the object itself or from lookups through ClientServerConnection.Instance.FindObject.
 * RejectReson turns a FaultCode into the reason text used in rejected audit messages.
 */
namespace CalmeLio.HardwareInterface.PelnoLix.HardwareInterface
{
    using CalmeLio.Common.PelnoLix.Common;
    using CalmeLio.Common.PelnoLix.Objects;
    using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
    using SoftwareHouse.CrossFire.Common.Core;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;
    using SoftwareHouse.CrossFire.Common.LogMessageFormats;
    using SoftwareHouse.CrossFire.Common.Objects;
    using SoftwareHouse.CrossFire.Common.Shared;
    using SoftwareHouse.NextGen.Common.SecurityObjects;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Journal for servise
    /// </summary>
    internal class Journal
    {
        /// <summary>
        /// JournalObjectChangeState
        /// </summary>
        /// <param name="telmerioObject"></param>
        /// <param name="stateCode"></param>
        public static void JournalObjectChangeState(DataServiceObject telmerioObject, JournalLogObjectChangeStateCodes stateCode)
        {
            // The trace reads telmerioObject.ObjectKey, so a null object throws here before any
            // journal is built.
            ServerComponentTrace.WriteLine(string.Format("Journal.JournalObjectChangeState telmerioObject.ObjectKey:{0},statecode:{1}", telmerioObject.ObjectKey, stateCode));

            // All three change-state methods use the PelnoLixObjectChangedState message type. The
            // format ID passed to SetMessageCode is what tells DDS, DES and DEC messages apart.
            Journaling journaling = new Journaling(typeof(PelnoLixObjectChangedState));
            // UTC and local time come from two separate clock reads.
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.MessageDateTime = DateTime.Now;
            journaling.PrimaryObjectKey = telmerioObject.ObjectKey;
            // Every branch below reassigns this value. The final else throws, so the DDS default
            // is never sent for an unsupported type.
            ObjectChangeStateMessageFormats objectChangeStateMessageFormats = ObjectChangeStateMessageFormats.DDS;

            // GetType gives an exact runtime-type match, so a subclass of TelmerioDDS, TelmerioDES
            // or TelmerioDEC matches no branch and reaches the throw.
            if (typeof(TelmerioDDS) == telmerioObject.GetType())
            {
                objectChangeStateMessageFormats = ObjectChangeStateMessageFormats.DDS;
                journaling.PrimaryObjectType = typeof(TelmerioDDS).FullName;
                journaling.PrimaryObjectName = ((TelmerioDDS)telmerioObject).Name;
            }
            else if (typeof(TelmerioDES) == telmerioObject.GetType())
            {
                objectChangeStateMessageFormats = ObjectChangeStateMessageFormats.DES;
                journaling.PrimaryObjectType = typeof(TelmerioDES).FullName;
                journaling.PrimaryObjectName = ((TelmerioDES)telmerioObject).Name;
                // A DES carries its own PartitionID, so it is copied directly.
                journaling.PartitionID = ((TelmerioDES)telmerioObject).PartitionID;
            }
            else if (typeof(TelmerioDEC) == telmerioObject.GetType())
            {
                objectChangeStateMessageFormats = ObjectChangeStateMessageFormats.DEC;
                journaling.PrimaryObjectType = typeof(TelmerioDEC).FullName;
                journaling.PrimaryObjectName = ((TelmerioDEC)telmerioObject).Name;
                // A DEC's partition is taken from its parent DES, found by ParentID. If the lookup
                // returns null or an object that is not a TelmerioDES, the "as" cast gives null
                // and PartitionID is left unset.
                TelmerioDES dataServiceObject = ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), ((TelmerioDEC)telmerioObject).ParentID) as TelmerioDES;
                if (dataServiceObject != null)
                {
                    journaling.PartitionID = dataServiceObject.PartitionID;
                }
            }
            else
            {
                // Any other type aborts before Send, so no journal entry is written.
                throw new ServerComponentException("Unsupported object type for JournalObjectChangeState");
            }

            // The tag is the StateCode enum name and the value is the member name of stateCode.
            // The format enum is cast to int and used as the message ID.
            journaling.SetMessageCode(ObjectChangeStateJournalTags.StateCode.ToString(), stateCode.ToString(), (int)objectChangeStateMessageFormats);
            ServerResult result = journaling.Send();

            // A Send failure is only traced here, so the caller gets no signal that the entry was
            // not logged.
            if (result != null && result.Exception != null)
            {
                ServerComponentTrace.WriteLine("Journal.JournalObjectChangeState.result.Exception:" + result.Exception.ToString());
            }

            ServerComponentTrace.WriteLine("Journal.JournalObjectChangeState end");
        }

        /// <summary>
        /// JournalDECChangeState
        /// </summary>
        /// <param name="strIPAddress"></param>
        /// <param name="stateCode"></param>
        public static void JournalDECChangeState(string strIPAddress, JournalLogObjectChangeStateCodes stateCode)
        {
            // Unlike JournalObjectChangeState, this method sets no PrimaryObjectKey or
            // PartitionID. The DEC is identified only by the IP address placed in the primary
            // name.
            ServerComponentTrace.WriteLine(string.Format("Journal.JournalDECChangeState DEC IP:{0},statecode:{1}", strIPAddress, stateCode));

            Journaling journaling = new Journaling(typeof(PelnoLixObjectChangedState));
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.MessageDateTime = DateTime.Now;
            ObjectChangeStateMessageFormats objectChangeStateMessageFormats = ObjectChangeStateMessageFormats.DDS;

            // The format is fixed to DEC, whatever the earlier default was.
            objectChangeStateMessageFormats = ObjectChangeStateMessageFormats.DEC;
            journaling.PrimaryObjectType = typeof(TelmerioDEC).FullName;
            // The IP address fills the resource format string, so the resource decides the wording
            // and where the address appears.
            journaling.PrimaryObjectName = string.Format(Properties.Resources.JournalDECChangeStatePrimaryName, strIPAddress);

            journaling.SetMessageCode(ObjectChangeStateJournalTags.StateCode.ToString(), stateCode.ToString(), (int)objectChangeStateMessageFormats);
            ServerResult result = journaling.Send();

            if (result != null && result.Exception != null)
            {
                ServerComponentTrace.WriteLine("Journal.JournalDECChangeState.result.Exception:" + result.Exception.ToString());
            }

            ServerComponentTrace.WriteLine("Journal.JournalDECChangeState end");
        }



        /// <summary>
        /// JournalDESChangeState
        /// </summary>
        /// <param name="strIPAddress"></param>
        /// <param name="stateCode"></param>
        public static void JournalDESChangeState(string strIPAddress, JournalLogObjectChangeStateCodes stateCode)
        {
            // This is the DES counterpart of JournalDECChangeState. It has no object key or
            // partition either, only the IP address in the name.
            ServerComponentTrace.WriteLine(string.Format("Journal.JournalDECChangeState DES IP:{0},statecode:{1}", strIPAddress, stateCode));

            Journaling journaling = new Journaling(typeof(PelnoLixObjectChangedState));
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.MessageDateTime = DateTime.Now;
            ObjectChangeStateMessageFormats objectChangeStateMessageFormats = ObjectChangeStateMessageFormats.DDS;

            // The format is fixed to DES for this message.
            objectChangeStateMessageFormats = ObjectChangeStateMessageFormats.DES;
            journaling.PrimaryObjectType = typeof(TelmerioDES).FullName;
            // The DES-specific resource string takes the IP address as its single argument.
            journaling.PrimaryObjectName = string.Format(Properties.Resources.JournalDESChangeStatePrimaryName, strIPAddress);

            journaling.SetMessageCode(ObjectChangeStateJournalTags.StateCode.ToString(), stateCode.ToString(), (int)objectChangeStateMessageFormats);
            ServerResult result = journaling.Send();

            if (result != null && result.Exception != null)
            {
                ServerComponentTrace.WriteLine("Journal.JournalDESChangeState.result.Exception:" + result.Exception.ToString());
            }

            ServerComponentTrace.WriteLine("Journal.JournalDESChangeState end");
        }


        /// <summary>
        /// Journal audit event
        /// </summary>
        /// <param name="telmerioAudit"></param>
        public static void JournalAudit(TelmerioAudit telmerioAudit, JournalLogDeviceStateCodes stateCode)
        {
            // The try block exists only to trace two exception kinds at Error level and rethrow
            // them. Any other exception propagates without this trace.
            try
            {
                ServerComponentTrace.WriteLine("Journal.JournalAudit start");

                // Audit events use the PelnoLixDeviceActivity message type, which is shared with
                // JournalICDVersion.
                Journaling journaling = new Journaling(typeof(PelnoLixDeviceActivity));
                journaling.MessageUTC = DateTime.UtcNow;
                journaling.MessageDateTime = DateTime.Now;

                // The partition comes from the personnel record. If nothing is found, or the
                // result is not a Personnel, PartitionID stays unset while the key and name are
                // still recorded.
                Personnel personnel = ClientServerConnection.Instance.FindObject(telmerioAudit.PersonnelKey) as Personnel;
                if (personnel != null)
                {
                    journaling.PartitionID = personnel.PartitionID;
                }

                journaling.PrimaryObjectKey = telmerioAudit.PersonnelKey;
                journaling.PrimaryObjectName = telmerioAudit.PersonnelName;

                journaling.SecondaryObjectKey = telmerioAudit.ObjectKey;

                // The default secondary name lists floor, requested door, car ID and group ID. The
                // branches below may replace it.
                journaling.SecondaryObjectName = string.Format(Properties.Resources.JournalAuditSecondaryName, telmerioAudit.FloorNumber.ToString(), telmerioAudit.DoorRequested, telmerioAudit.CarID.ToString(), telmerioAudit.GroupID.ToString());

                // A CarID of 0 means no car was assigned, so the alternative format drops the car
                // and group IDs.
                if (telmerioAudit.CarID == 0)
                {
                    // No car assigned
                    journaling.SecondaryObjectName = string.Format(Properties.Resources.JournalAuditSecondaryNameAlternative, (telmerioAudit.FloorNumber.ToString()), telmerioAudit.DoorRequested);
                }

                // These overrides apply only to rejects whose DirectionDesignation is not
                // FaultCode.NA. A reject with NA keeps the names built above.
                if (stateCode == JournalLogDeviceStateCodes.Reject && telmerioAudit.DirectionDesignation != FaultCode.NA)
                {
                    // If personnelID is 0
                    if (telmerioAudit.PersonnelID == 0)
                    {
                        // With PersonnelID 0 the person's name is cleared and a fixed resource
                        // text replaces the secondary name. For example, Reject with PersonnelID 0
                        // logs an empty primary name.
                        journaling.PrimaryObjectName = string.Empty;
                        journaling.SecondaryObjectName = Properties.Resources.JournalAuditSecondaryNameAlternative2;
                    }
                    else
                    {
                        // For a known person, the fault code is turned into reason text and
                        // inserted into the reject format string.
                        journaling.SecondaryObjectName = string.Format(Properties.Resources.JournalAuditSecondaryNameAlternative3, RejectReson(telmerioAudit.DirectionDesignation));
                    }
                }

                // Every non-Reject state code uses message ID 1, and only Reject switches to 2.
                int messageID = 1; // AuditAssigned
                if (stateCode == JournalLogDeviceStateCodes.Reject)
                {
                    messageID = 2;
                }

                // The state code is recorded twice: as a named message item and as the message
                // code itself.
                journaling.AddMessageItem("StateCode", stateCode.ToString());
                journaling.SetMessageCode(DeviceActivityJournalTags.DeviceStateCode.ToString(), stateCode.ToString(), messageID);

                ServerResult result = journaling.Send();

                if (result != null && result.Exception != null)
                {
                    ServerComponentTrace.WriteLine("Journal.JournalAudit.result.Exception:" + result.Exception.ToString());
                }

                ServerComponentTrace.WriteLine("Journal.JournalAudit end");
            }
            catch (MessageLoggingException exception)
            {
                // The bare throw rethrows while keeping the original stack trace.
                ServerComponentTrace.WriteLine("Journal.JournalAudit.result.Exception:" + exception.ToString(), TraceLevel.Error);

                throw;
            }
            catch (DataServiceException exception)
            {
                // Data service failures, such as from the personnel lookup or Send, are handled
                // the same way: traced, then rethrown.
                ServerComponentTrace.WriteLine("Journal.JournalAudit.result.Exception:" + exception.ToString(), TraceLevel.Error);

                throw;
            }
        }

        /// <summary>
        /// Journal ICD Version of DDS after connection with driver is established.
        /// </summary>
        /// <param name="otisdds"></param>
        public static void JournalICDVersion(TelmerioDDS otisdds, JournalLogDeviceStateCodes stateCode)
        {
            try
            {
                ServerComponentTrace.WriteLine("Journal.JournalICDVersion start");

                Journaling journaling = new Journaling(typeof(PelnoLixDeviceActivity));
                journaling.MessageUTC = DateTime.UtcNow;
                journaling.MessageDateTime = DateTime.Now;

                // Only the DDS key is set. No partition or secondary object is recorded for this
                // message.
                journaling.PrimaryObjectKey = otisdds.ObjectKey;

                // The primary name holds the ICD version string rather than the device's name, so
                // the version appears in the journal's name field.
                journaling.PrimaryObjectName = otisdds.ICDVersion;

                // Message ID 3 is fixed whatever stateCode is passed, unlike JournalAudit, which
                // picks 1 or 2.
                int messageID = 3;

                journaling.AddMessageItem("StateCode", stateCode.ToString());
                // This uses the same tag as JournalAudit, so the two message kinds are told apart
                // only by message ID.
                journaling.SetMessageCode(DeviceActivityJournalTags.DeviceStateCode.ToString(), stateCode.ToString(), messageID);

                ServerResult result = journaling.Send();

                if (result != null && result.Exception != null)
                {
                    ServerComponentTrace.WriteLine("Journal.JournalICDVersion.result.Exception:" + result.Exception.ToString());
                }

                ServerComponentTrace.WriteLine("Journal.JournalICDVersion end");
            }
            catch (MessageLoggingException exception)
            {
                ServerComponentTrace.WriteLine("Journal.JournalICDVersion.result.Exception:" + exception.ToString(), TraceLevel.Error);

                throw;
            }
            catch (DataServiceException exception)
            {
                ServerComponentTrace.WriteLine("Journal.JournalICDVersion.result.Exception:" + exception.ToString(), TraceLevel.Error);

                throw;
            }
        }

        /// <summary>
        /// JournalDriverActivity
        /// </summary>
        /// <param name="activityCode"></param>
        public static void JournalDriverActivity(JournalLogSystemActivityCodes activityCode)
        {
            ServerComponentTrace.WriteLine("Journal:" + activityCode);

            // Driver activity uses the SystemActivity message type and sets no primary or
            // secondary object.
            Journaling journaling = new Journaling(typeof(SystemActivity));
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.MessageDateTime = DateTime.Now;
            // The Node item records the current machine name, so entries show which server raised
            // them.
            journaling.AddMessageItem("Node", Environment.MachineName);
            // The activity code's member name is the value. The numeric message ID is fixed for
            // every activity code.
            journaling.SetMessageCode(SystemActivityJournalTags.ActivityCode.ToString(), activityCode.ToString(), 5510);

            ServerResult result = journaling.Send();

            if (result != null && result.Exception != null)
            {
                ServerComponentTrace.WriteLine("Journal.JournalDriverActivity.result.Exception:" + result.Exception.ToString());
            }

            ServerComponentTrace.WriteLine("Journal.JournalDriverActivity end");
        }

        /// <summary>
        /// JournalDriverError
        /// </summary>
        /// <param name="activityCode"></param>
        /// <param name="errorMessage"></param>
        public static void JournalDriverError(JournalLogSystemErrorCodes activityCode, string errorMessage)
        {
            ServerComponentTrace.WriteLine("Journal:" + activityCode + ",errorMessage:" + errorMessage);

            // Errors use the SystemError message type but keep the SystemActivityJournalTags tag
            // and the same message ID as driver activity.
            Journaling journaling = new Journaling(typeof(SystemError));
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.MessageDateTime = DateTime.Now;
            // The caller's errorMessage is stored under the "Node" item key, not the machine name.
            journaling.AddMessageItem("Node", errorMessage);
            journaling.SetMessageCode(SystemActivityJournalTags.ActivityCode.ToString(), activityCode.ToString(), 5510);

            ServerResult result = journaling.Send();

            if (result != null && result.Exception != null)
            {
                ServerComponentTrace.WriteLine("Journal.JournalDriverError.result.Exception:" + result.Exception.ToString());
            }

            ServerComponentTrace.WriteLine("Journal.JournalDriverError end");
        }

        /// <summary>
        /// JournalDataConfigurationError
        /// </summary>
        /// <param name="ddsObjectKey"></param>
        /// <param name="floorName"></param>
        /// <param name="elevatorName"></param>
        /// <param name="errorCode"></param>
        public static void JournalDataConfigurationError(ObjectKey ddsObjectKey, string floorName, string elevatorName, JournalLogDataConfigurationStateCodes errorCode)
        {
            ServerComponentTrace.WriteLine("JournalDataConfigurationError started");

            Journaling journaling = new Journaling(typeof(PelnoLixDataConfigurationError));
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.MessageDateTime = DateTime.Now;

            // The primary key identifies the DDS, while the primary and secondary names carry the
            // floor and elevator names, so the entry mixes a device key with floor text.
            journaling.PrimaryObjectKey = ddsObjectKey;
            journaling.PrimaryObjectName = floorName;
            journaling.SecondaryObjectName = elevatorName;

            // Message ID 1 is the floor-mapping error format; every other configuration state code uses 0.
            int messageID = (int)PelnoLixDataConfigurationErrorMessageFormats.Unknown;
            if (errorCode == JournalLogDataConfigurationStateCodes.FloorMappingError)
            {
                messageID = (int)PelnoLixDataConfigurationErrorMessageFormats.FloorMappingError;
            }

            // The state code is stored both as an item and as the message code. The message code
            // uses the literal "StateCode" tag rather than a tag enum.
            journaling.AddMessageItem("StateCode", errorCode.ToString());
            journaling.SetMessageCode("StateCode", errorCode.ToString(), messageID);

            ServerResult result = journaling.Send();

            if (result != null && result.Exception != null)
            {
                // As elsewhere, a failed Send is only traced and does not reach the caller.
                ServerComponentTrace.WriteLine("Journal.JournalDataConfigurationError.result.Exception:" + result.Exception.ToString());
            }

            ServerComponentTrace.WriteLine("Journal.JournalDataConfigurationError end");
        }

        /// <summary>
        /// Maps each listed FaultCode to its localized resource text. Within this class it is
        /// called only for rejects whose code is not NA, so the NA case is not reached from
        /// JournalAudit.
        /// </summary>
        private static string RejectReson(FaultCode faultCode)
        {
            // A switch on the enum returns directly from each case, so no case falls through to
            // another.
            switch (faultCode)
            {
                case FaultCode.NA:
                    return Properties.Resources.RejectReason_NA;

                case FaultCode.NotInFloorsServed:
                    return Properties.Resources.RejectReason_NotInFloorsServed;

                case FaultCode.NotAuthorized:
                    return Properties.Resources.RejectReason_NotAuthorized;

                case FaultCode.InterSegment:
                    return Properties.Resources.RejectReason_InterSegment;

                case FaultCode.NoServiceToFloor:
                    return Properties.Resources.RejectReason_NoServiceToFloor;

                case FaultCode.NoServiceFromFloor:
                    return Properties.Resources.RejectReason_NoServiceFromFloor;

                case FaultCode.DestinationRequestToFloor:
                    return Properties.Resources.RejectReason_DestinationRequestToFloor;

                case FaultCode.NotAllowedUpperLobby:
                    return Properties.Resources.RejectReason_NotAllowedUpperLobby;

                case FaultCode.NotAllowedLowerLobby:
                    return Properties.Resources.RejectReason_NotAllowedLowerLobby;

                case FaultCode.InvalidCredential:
                    return Properties.Resources.RejectReason_InvalidCredential;

                case FaultCode.TimeoutOccurred:
                    return Properties.Resources.RejectReason_TimeoutOccurred;

                case FaultCode.UnknownError:
                    return Properties.Resources.RejectReason_UnknownError;

                case FaultCode.CarAssignmentTimeout:
                    return Properties.Resources.RejectReason_CarAssignmentTimeout;

                case FaultCode.TransactionPreempted:
                    return Properties.Resources.RejectReason_TransactionPreempted;
                default:
                    // Unlisted FaultCode values give an empty string, so the reject format string
                    // is filled with no reason text rather than failing.
                    return "";
            }
        }
    }
}
