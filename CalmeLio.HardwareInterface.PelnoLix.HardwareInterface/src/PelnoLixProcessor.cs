/*
 * Connects one TelmerioDDS record, its TelmerioDES units and their TelmerioDEC units to the host
 * database, elevator buttons and journal events. Initialize marks every device offline, caches the
 * floor mappings and wires a PresentationLayerHandler and a set of client callbacks. It then
 * starts the device link and rebuilds allowed floors from elevator buttons; Shutdown unregisters
 * the callbacks, stops the link and writes a final status. Device messages enter through
 * MessageReceived and are routed by type to handlers that update online status, segments and
 * audits. Database callbacks (card swipes, DEC, DES, button and mapping changes, manual actions)
 * send SetDec, AuthorizedFloor and segment messages back out, while two IP-keyed dictionaries
 * remember the last reported statuses and a one-minute timer trims TelmerioAudit rows once a day.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using CalmeLio.Common.PelnoLix.Common;
using CalmeLio.Common.PelnoLix.Objects;
using CalmeLio.HardwareInterface.PelnoLix.Communication;
using CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;
using SoftwareHouse.NextGen.Common.SecurityObjects;

namespace CalmeLio.HardwareInterface.PelnoLix.HardwareInterface
{
    partial class PelnoLixProcessor
    {
        /// <summary>
        /// Created once in Initialize. Every outgoing message and the current ICD version choice go
        /// through it, so the callbacks registered after it depend on it being set first.
        /// </summary>
        private PresentationLayerHandler _presentationLayer;
        /// <summary>
        /// Object ID of the single TelmerioDDS this processor serves. It is the DDSID filter for
        /// the DES and floor-mapping queries and is stamped on every audit.
        /// </summary>
        private int _ddsId = 1;
        /// <summary>
        /// Cached DDS record. DdsChanged replaces it with a fresh copy on every change
        /// notification, so AuditEnabled, MaxDelayTime, MaxAuditCount and AuditDeletedTime are read
        /// from the latest copy. Its OnlineStatus is recomputed after each DES status message.
        /// </summary>
        private TelmerioDDS _dds;
        /// <summary>
        /// Default floor put into AuthorizedFloor messages in a default operation mode when the
        /// cardholder has no default-floor record.
        /// </summary>
        private readonly int _defaultFloorNumber = 1;
        /// <summary>
        /// PartitionID given to an audit when no DES has the primary address derived from the
        /// auditing DEC's address.
        /// </summary>
        private readonly int _defaultPartitionID = 1; 
        /// <summary>
        /// Floor mappings for this DDS. They are loaded in Initialize and reloaded whole whenever
        /// any TelmerioFloorMapping is created, changed or deleted, and they are passed to
        /// AuthorizedFloorsHandler to turn buttons and access rights into device floor numbers.
        /// </summary>
        private List<TelmerioFloorMapping> _floorMappings = new List<TelmerioFloorMapping>();
        /// <summary>
        /// Last reported status per DES IP address, filled from DES online messages and locked on
        /// itself. DesChanged reads it to seed a newly created DES, and the DDS online status is
        /// derived from it. An address never reported reads as Unknown.
        /// </summary>
        private readonly Dictionary<string, TelmerioOnlineStatus> _desOnlineStatus = new Dictionary<string, TelmerioOnlineStatus>();
        /// <summary>
        /// Last reported status per DEC IP address from DEC online messages, locked on itself.
        /// DecChanged reads it to seed a DEC record created after the report came in. An address
        /// never reported reads as Unknown.
        /// </summary>
        private readonly Dictionary<string, TelmerioOnlineStatus> _decOnlineStatus = new Dictionary<string, TelmerioOnlineStatus>();
        /// <summary>
        /// It starts at MinValue, so the first tick after the configured time of day on the first
        /// day always purges.
        /// </summary>
        private DateTime _lastTimeOfDeleteTelmerioAudit = DateTime.MinValue;//the last time of deleteTelmerioAudit executed.
        /// <summary>
        /// Fires one minute after Initialize and every minute after that. It is disposed in
        /// Shutdown.
        /// </summary>
        private Timer _deleteTelmerioAuditTimer;
        /// <summary>
        /// Serialises purge ticks. Timer callbacks run on pool threads and could overlap if a purge
        /// takes longer than the one-minute period.
        /// </summary>
        private object _deleteAuditLocker = new object();

        /// <summary>
        /// The order of steps matters. Statuses are reset, caches loaded and the link wired before
        /// any callback is registered, and the link is started before allowed floors are rebuilt so
        /// their SetDec messages can go out.
        /// </summary>
        public void Initialize()
        {
            //Set online status of DDS to "Not Communicate"
            _dds = ClientServerConnection.Instance.FindObject(typeof(TelmerioDDS), _ddsId, false) as TelmerioDDS;
            // The DDS starts Offline and becomes Online only when a DES reports online through
            // OnDesOnlineMessage. Only the OnlineStatus property is written back.
            _dds.OnlineStatus = TelmerioDDSOnlineStatus.Offline;
            Helper.UpdateObjectToDb(_dds.ObjectKey, (new[] { "OnlineStatus" }), _dds.OnlineStatus);
            var desCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "DDSID=?", _ddsId) as IDataServiceCollection;
            desCollection.LoadContainerOnEnumeration = false;
            var desList = desCollection.Cast<TelmerioDES>().ToList();
            //Set online status of all DES to "Offline"
            foreach (var des in desList)
            {
                // Each DES of this DDS is reset to Offline. Its real status arrives later in DES
                // online messages.
                des.OnlineStatus = TelmerioOnlineStatus.Offline;
                Helper.UpdateObjectToDb(des.ObjectKey, (new[] { "OnlineStatus" }), des.OnlineStatus);
                // Every DEC under the DES is reset too. False means no journal entries are written
                // for these start-up resets.
                SetAllDecState(des, TelmerioOnlineStatus.Offline, false);
            }

            //find TelmerioFloorMapping for this DDS
            var telmerioFloorMappingCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioFloorMapping),
                                                                                            "DDSID = ?", _ddsId) as
                                             IDataServiceCollection;
            telmerioFloorMappingCollection.LoadContainerOnEnumeration = false;
            // The mapping cache must be filled before the link starts, because button and card
            // handling translate floors through it.
            _floorMappings = telmerioFloorMappingCollection.Cast<TelmerioFloorMapping>().ToList();

            //initialize presentation layer
            _presentationLayer = new PresentationLayerHandler(MessageReceived);
            // The DDS stores the ICD version as the enum's numeric value in text. Only an exact
            // match with Version1's text selects Version1; any other value, empty or unknown
            // included, selects Version2.
            _presentationLayer.SessionLayerHandler.ICDVersion =
                _dds.ICDVersion == ((int)ICDVersion.Version1).ToString() ? ICDVersion.Version1 : ICDVersion.Version2;
            // When the session layer switches version at run time, the new version is written back
            // to the DDS record.
            _presentationLayer.SessionLayerHandler.ICDVersionChanged += SessionLayerHandler_ICDVersionChanged;
            // Session errors are passed to a handler defined alongside this class.
            _presentationLayer.SessionLayerHandler.ErrorOccur += (SessionLayerHandler_ErrorOccur);

            #region journal callback

            // The journal source depends on the host platform version. Below 1.92 JournalLog
            // objects are watched, from 1.92 up to but not including 2.0 Journaling2 objects, and
            // from 2.0 message-proxy events. Every path feeds CardSwiped, which reads the sender
            // according to the same version.
            if (DriverManager.Instance.CrossFireVersion < new Version(1, 92))
            {
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                                                                           new[] { typeof(JournalLog).FullName },
                                                                           new EventHandler(CardSwiped));

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                                                                           new[] { typeof(JournalLog).FullName },
                                                                           new EventHandler(CardSwiped));
            }
            else if (DriverManager.Instance.CrossFireVersion >= new Version(1, 92) &&
                     DriverManager.Instance.CrossFireVersion < new Version(2,0))
            {
                // Only the branch for this version range registers Journaling2 callbacks.
                RegisterJournalCallbackFor192();
            }
            else if (DriverManager.Instance.CrossFireVersion >= new Version(2, 0))
            {
                RegisterJournalCallbackFor20();
            }

            #endregion
            //register client callback for dec
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                                                                       new[] { typeof(TelmerioDEC).FullName },
                                                                       new EventHandler(DecChanged));
            // DEC change notifications are limited to IsEdit and ReaderID and carry the fully
            // populated object, but DecChanged acts only on IsEdit.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                                                                       new[] { typeof(TelmerioDEC).FullName },
                                                                       new EventHandler(DecChanged),
                                                                       NotificationReturn.ObjectFullyPopulated,
                                                                       new List<string[]>
                                                                           {new[] {"IsEdit", "ReaderID"}});
            //register client callback for des
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                                                                       new[] { typeof(TelmerioDES).FullName },
                                                                       new EventHandler(DesChanged));
            // DES change notifications are limited to SegmentOperation, the property DesChanged
            // uses to request or push segments.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                                                                       new[] { typeof(TelmerioDES).FullName },
                                                                       new EventHandler(DesChanged),
                                                                       NotificationReturn.ObjectFullyPopulated,
                                                                       new List<string[]> { new[] { "SegmentOperation" } });
            //register client callback for dds
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs),
               _dds.ObjectKey,
               new EventHandler(DdsChanged)
               );

            //register client callback for telmerioFloorMapping
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
               new[] { typeof(TelmerioFloorMapping).FullName },
               new EventHandler(TelmerioFloorMappingChanged)
               );
            // Create, delete and change events for floor mappings all go to one handler, which
            // reloads the whole list instead of patching it.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
               new[] { typeof(TelmerioFloorMapping).FullName },
               new EventHandler(TelmerioFloorMappingChanged)
               );
            // A change to any mapping property triggers the reload.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
               new[] { typeof(TelmerioFloorMapping).FullName },
               new EventHandler(TelmerioFloorMappingChanged)
               );



            //register client callback for DECManualActionEventArgs
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(DECManualActionEventArgs),
               new[] { typeof(TelmerioDEC).FullName },
               new EventHandler(DECManualActionOccured)
               );


            //register client callback for ReinitializeAllAllowedFloorOperation
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ReinitializeAllAllowedFloorOperation),
               new[] { typeof(TelmerioDDS).FullName },
               new EventHandler(ReinitializeAllAllowedFloorOperationOccured));




            //register client callback for button
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                                                                       new[] {typeof (Button).FullName},
                                                                       new EventHandler(ButtonChanged),
                                                                       NotificationReturn.ObjectFullyPopulated,
                                                                       new List<string[]> {new[] {"ControlledAccessStatus"}});

            //initialize timer for delete telmerio audit
            _deleteTelmerioAuditTimer = new Timer(DeleteTelmerioAuditTimerCallBack, null, 60*1000, 60*1000);

            // Start is called after all handlers and caches are in place, so incoming messages
            // find the floor mappings and callbacks ready, and before the allowed floors are set,
            // so their SetDec messages can be sent.
            _presentationLayer.Start();

            //set allowed floors
            InitAllowedFloorByButton();
        }


        /// <summary>
        /// Used only for platform versions from 1.92 up to but not including 2.0. Journaling2
        /// objects created or changed are routed to CardSwiped, which reads them in
        /// GetLogMessageFor192.
        /// </summary>
        private void RegisterJournalCallbackFor192()
        {
            // The created and changed registrations both point to the same handler, so a journal
            // row produces a swipe check either way.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof (ObjectCreatedEventArgs),
                                                                       new[] {typeof (Journaling2).FullName},
                                                                       new EventHandler(CardSwiped));

            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof (ObjectChangedEventArgs),
                                                                       new[] {typeof (Journaling2).FullName},
                                                                       new EventHandler(CardSwiped));
        }

        /// <summary>
        /// Used from platform version 2.0. It subscribes to every message-proxy event, with no type
        /// filter and as partial objects. CardSwiped then keeps only card messages whose secondary
        /// object is an Elevator.
        /// </summary>
        void RegisterJournalCallbackFor20()
        {
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(SoftwareHouse.CrossFire.Common.EventServer.MessageProxyEventArgs),
                                                                       null,
                                                                       new EventHandler(CardSwiped),
                                                                       NotificationReturn.PartialObject);
        }

        /// <summary>
        /// isDriverShutdown chooses the final DDS status: Unknown when the driver itself is
        /// stopping, DDSDisabled otherwise. Each handler is unregistered for every event type it
        /// may have used, including journal types this platform version never registered.
        /// </summary>
        public void Shutdown(bool isDriverShutdown)
        {
            // All three journal registrations that can lead to CardSwiped are removed, whatever
            // the version.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs),
                                                                     new EventHandler(CardSwiped));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs),
                                                                     new EventHandler(CardSwiped));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(SoftwareHouse.CrossFire.Common.EventServer.MessageProxyEventArgs),
                                                                     new EventHandler(CardSwiped));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs),
                                                                     new EventHandler(DecChanged));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs),
                                                                     new EventHandler(DecChanged));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs),
                                                                     new EventHandler(DesChanged));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs),
                                                                     new EventHandler(DesChanged));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs),
                                                                     new EventHandler(DdsChanged));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs),
               new EventHandler(TelmerioFloorMappingChanged));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs),
               new EventHandler(TelmerioFloorMappingChanged));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs),
               new EventHandler(TelmerioFloorMappingChanged));

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(DECManualActionEventArgs),
                new EventHandler(DECManualActionOccured)
                );
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ReinitializeAllAllowedFloorOperation),
                new EventHandler(ReinitializeAllAllowedFloorOperationOccured)
                );

            ClientServerConnection.Instance.UnregisterClientCallback(typeof (ObjectChangedEventArgs),
                                                                     new EventHandler (ButtonChanged));


            // Stops further purge ticks.
            _deleteTelmerioAuditTimer.Dispose();

            _presentationLayer.Stop();

            //set online status of DDS to "Driver Not Running"
            if (isDriverShutdown)
            {
                // Unknown is used when the whole driver is going down.
                _dds.OnlineStatus = TelmerioDDSOnlineStatus.Unknown;
            }
            else
            {
                // DDSDisabled is used for any other shutdown of this processor.
                _dds.OnlineStatus = TelmerioDDSOnlineStatus.DDSDisabled;
            }
            Helper.UpdateObjectToDb(_dds.ObjectKey, (new[] { "OnlineStatus" }), _dds.OnlineStatus);



            //Set online status of all DES to "Unknown"
            var desCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "DDSID=?", _ddsId) as
                           IDataServiceCollection;
            // The DES list is queried again instead of cached, so units added while running are
            // also reset.
            desCollection.LoadContainerOnEnumeration = false;
            var desList = desCollection.Cast<TelmerioDES>().ToList();

            foreach (var des in desList)
            {
                // Unlike Initialize, DES and DEC statuses end as Unknown, and the DECs are again
                // reset without journal entries.
                des.OnlineStatus = TelmerioOnlineStatus.Unknown;
                Helper.UpdateObjectToDb(des.ObjectKey, (new[] { "OnlineStatus" }), des.OnlineStatus);
                SetAllDecState(des, TelmerioOnlineStatus.Unknown, false);
            }
        }

        /// <summary>
        /// Process of presentationLayer related messages.
        /// </summary>
        /// <param name="message"></param>
        private void MessageReceived(IReceivedMessage message)
        {
            // Messages are dispatched by concrete type. Any handler exception, and an unrecognised
            // message type, is traced at Error level and not passed back to the presentation
            // layer.
            try
            {
                if (message is DecOnlineMessage)
                {
                    var decOnlineMessage = message as DecOnlineMessage;
                    OnDecOnlineMessage(decOnlineMessage);
                }
                else if (message is DecAuditMessage)
                {
                    var decAuditMessage = message as DecAuditMessage;
                    OnDecAuditMessage(decAuditMessage);
                }
                else if (message is PinCodeMessage)
                {
                    //Pin code messages are ignored.
                }
                else if (message is SegmentResponseMessage)
                {
                    var decSegmentFloorMessage = message as SegmentResponseMessage;
                    OnSegmentResponseMessage(decSegmentFloorMessage);
                }
                else if (message is DesOnlineChangeMessage)
                {
                    var desOnlineChangeMessage = message as DesOnlineChangeMessage;
                    OnDesOnlineMessage(desOnlineChangeMessage);
                }
                else
                {
                    // Reaching this branch means none of the known message types matched. The
                    // exception only reaches the catch below and the trace.
                    throw new Exception("Unknown message type");
                }
            }
            catch (Exception e)
            {
                ServerComponentTrace.WriteLine(e.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Builds and persists one TelmerioAudit for each audit message, then writes an Admit or
        /// Reject journal entry for it.
        /// </summary>
        private void OnDecAuditMessage(DecAuditMessage message)
        {
            var audit = ClientServerConnection.Instance.CreateObject(typeof(TelmerioAudit)) as TelmerioAudit;
            audit.Name = "Telmerio Audit";
            audit.DDSID = _ddsId;
            // The credential text must be numeric. Otherwise int.Parse throws, MessageReceived
            // traces it, and no audit is saved.
            audit.PersonnelID = int.Parse(message.CredentialNumber);
            audit.GroupID = message.GroupID;
            audit.DECIPAddress = message.IPAddress;
            audit.CarID = message.CarID;
            // With no car assigned, the Direction byte is stored as a FaultCode in
            // DirectionDesignation. When a car is assigned the field is set to 0.
            if (message.CarID == 0)
            {
                audit.DirectionDesignation = (FaultCode)(int)message.Direction;
            }
            else
            {
                audit.DirectionDesignation = 0;
            }
            audit.FloorNumber = message.Destination;
            audit.DoorRequested = (TelmerioDoorType)message.Door;
            // Stored in UTC, unlike the local times used for trace timings.
            audit.ActiveTime = DateTime.UtcNow;
            // PersonnelID doubles as the Personnel object ID. PersonnelName stays unset when no
            // person has that ID.
            var person = ClientServerConnection.Instance.FindObject(typeof(Personnel), audit.PersonnelID, false) as Personnel;
            if (person != null)
            {
                audit.PersonnelName = person.Name;
            }

            //Get des partitionID
            string desPrimaryIPAddress = message.IPAddress.Remove(message.IPAddress.LastIndexOf('.')) + ".250";
            ServerComponentTrace.WriteLine("desPrimaryIPAddress: " + desPrimaryIPAddress);
            // The DES is matched only on PrimaryIPAddress, so a DES reached through its second
            // address does not match here.
            var des = ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), "PrimaryIPAddress=?", desPrimaryIPAddress, false) as TelmerioDES;
            if (des != null)
            {
                ServerComponentTrace.WriteLine("des PartitionID: " + des.PartitionID);
                audit.PartitionID = des.PartitionID;
            }
            else
            {
                ServerComponentTrace.WriteLine("des is null.");
                audit.PartitionID = _defaultPartitionID;
            }

            // The audit is persisted, then re-read by the returned key, so the journal receives
            // the server's copy of the object.
            var serverResult = Helper.PersistObject(audit);
            var objectKey = serverResult.OperationResult as ObjectKey;
            //Retrieve full object
            audit = ClientServerConnection.Instance.FindObject(objectKey, false) as TelmerioAudit;

            // A car ID of 0 means no car was assigned: the request was refused, with the fault code
            // in DirectionDesignation. Any other value is journaled as an admitted car call.
            if (audit.CarID != 0)
            {
                // Once re-read, CarID decides the journal code, as described in the comment above.
                Journal.JournalAudit(audit, JournalLogDeviceStateCodes.Admit);
            }
            else
            {
                Journal.JournalAudit(audit, JournalLogDeviceStateCodes.Reject);
            }
        }

        /// <summary>
        /// Reconciles the stored TelmerioSegment rows of a DES with the segments it reported. Rows
        /// are sorted by SegmentNumber and matched by position, and the DES segment flags are
        /// updated afterwards. An unknown DES address is only traced.
        /// </summary>
        private void OnSegmentResponseMessage(SegmentResponseMessage message)
        {
            var des = Helper.GetDesByIP(message.IPAddress);
            if (des != null)
            {
                //update telmerioSegment
                var segmentCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioSegment), "DESID=?", des.ObjectID) as IDataServiceCollection;
                segmentCollection.LoadContainerOnEnumeration = false;
                var segmentList = segmentCollection.Cast<TelmerioSegment>().OrderBy(x => x.SegmentNumber).ToList();
                // With equal counts, each row takes the floors reported under its own
                // SegmentNumber. A stored number missing from the reported dictionary throws
                // KeyNotFoundException, and nothing is persisted.
                if (message.TotalSegmentCount == segmentList.Count)
                {
                    foreach (var segment in segmentList)
                    {
                        segment.TelmerioFloorList = GetSegmentFloorStr(message.SegmentDictionary[segment.SegmentNumber]);
                    }
                }
                else if (message.TotalSegmentCount < segmentList.Count)
                {
                    // With fewer reported segments, rows are matched by position to segments 1, 2,
                    // and so on. The rest are marked for deletion. For example, 3 stored and 2
                    // reported: rows 1 and 2 are updated, row 3 is deleted.
                    for (int i = 0; i < segmentList.Count; i++)
                    {
                        if (i < message.TotalSegmentCount)
                        {
                            segmentList[i].TelmerioFloorList = GetSegmentFloorStr(message.SegmentDictionary[i + 1]);
                        }
                        else
                        {
                            segmentList[i].MarkForDeletion = true;
                        }
                    }
                }
                else
                {
                    // With more reported segments, existing rows are updated by position and new
                    // rows are created for the rest. For example, 1 stored and 3 reported: row 1
                    // is updated, and segments 2 and 3 are created for this DES.
                    for (int i = 0; i < message.TotalSegmentCount; i++)
                    {
                        if (i < segmentList.Count)
                        {
                            segmentList[i].TelmerioFloorList = GetSegmentFloorStr(message.SegmentDictionary[i + 1]);
                        }
                        else
                        {
                            var segment = ClientServerConnection.Instance.CreateObject(typeof(TelmerioSegment)) as TelmerioSegment;
                            segment.SegmentNumber = i + 1;
                            segment.TelmerioFloorList = GetSegmentFloorStr(message.SegmentDictionary[i + 1]);
                            segment.DESID = des.ObjectID;
                            segmentList.Add(segment);
                        }
                    }
                }
                // Every row, whether updated, new or marked for deletion, is persisted one at a
                // time.
                for (int i = 0; i < segmentList.Count; i++)
                {
                    Helper.PersistObject(segmentList[i]);
                }

                //update telmerioDES
                des.SegmentOperation = SegmentOperation.Downloaded;
                // The reported count and flags are copied as they are, so the DES record reflects
                // the device's own view.
                des.TotalSegmentCount = message.TotalSegmentCount;
                des.SegmentReadOnly = message.ReadOnly;
                des.SegmentEnabled = message.Enabled;
                des.SegmentActive = message.Active;

                Helper.PersistObject(des);
            }
            else
            {
                // No DES row means no segments are touched.
                ServerComponentTrace.WriteLine("des with ipAddress " + message.IPAddress + " dosn't exist.", TraceLevel.Error);
            }
        }

        /// <summary>
        /// Joins floor numbers with commas and removes the trailing comma. For example, [3, 5, 9]
        /// gives "3,5,9", and an empty list gives "". GetSegmentFloors parses this text back.
        /// </summary>
        private string GetSegmentFloorStr(List<int> list)
        {
            var segmentStr = new StringBuilder();

            foreach (var floor in list)
            {
                segmentStr.Append(floor + ",");
            }


            return segmentStr.ToString().TrimEnd(new[] { ',' });
        }

        /// <summary>
        /// Traces the milliseconds elapsed since t under the given label and returns the current
        /// time, so a caller can measure the next step from it.
        /// </summary>
        private DateTime LogTime(DateTime t, string label)
        {
            DateTime t2 = DateTime.Now;
            TimeSpan span = t2 - t;

            ServerComponentTrace.WriteLine(label + ": " + span.TotalMilliseconds);
            return t2;
        }
        /// <summary>
        /// Runs in two passes over the reported DEC statuses. The first sends a SetDec message to
        /// each known DEC reported online; the second records every status, writes changes and
        /// journals transitions. The DES address is DeviceNetwork plus the reported third part plus
        /// ".250", and each DEC address uses the same prefix with "." and the dictionary key as its
        /// last part.
        /// </summary>
        private void OnDecOnlineMessage(DecOnlineMessage message)
        {
            DateTime t = DateTime.Now;
            string desIP = PresentationLayerHandler.DeviceNetwork + message.ThirdPartDECIPAddress + ".250";
            var des = Helper.GetDesByIP(desIP);

            DateTime t1 = LogTime(t,"lt1");

            // decList stays null when no DES has the derived address. Then nothing is sent or
            // written to the database, and only the status dictionary is updated.
            List<TelmerioDEC> decList = null;
            if (des != null)
            {
                var decCollection = ClientServerConnection.Instance.FindCollection(typeof (TelmerioDEC), "ParentID=?",
                                                                                   des.ObjectID) as IDataServiceCollection;
                decCollection.LoadContainerOnEnumeration = false;
                LogTime(t1,"lt2");
                decList = decCollection.Cast<TelmerioDEC>().ToList();
                LogTime(t, "lt3");
            }

            DateTime t2 = DateTime.Now;
            foreach (var pair in message.DecOnlineDictionary)
            {
                // Sleep(0) gives up the rest of the time slice to other ready threads between
                // entries.
                Thread.Sleep(0);
                var status = pair.Value ? TelmerioOnlineStatus.Online : TelmerioOnlineStatus.Offline;
                if (decList != null)
                {
                    if (status == TelmerioOnlineStatus.Online)
                    {
                        var des_dec_ip = PresentationLayerHandler.DeviceNetwork + message.ThirdPartDECIPAddress + "." + pair.Key;
                        // DECs reported online but absent from the database are skipped in this
                        // pass.
                        var dec = decList.Where(x => x.IPAddress == des_dec_ip).FirstOrDefault();
                        if (dec != null)
                        {
                            DateTime t2_1 = DateTime.Now;
                            // The configuration is sent whether or not the stored status was
                            // already Online, so each online report re-sends allowed floors.
                            SendSetDecMessage(dec);
                            DateTime t2_2 = DateTime.Now;
                            TimeSpan span = t2_2 - t2_1;
                            ServerComponentTrace.WriteLine("send message time: " + span.TotalMilliseconds);
                        }
                    }
                }
            }

            DateTime t3 = DateTime.Now;

            TimeSpan s1 = t2 - t;
            TimeSpan s2 = t3 - t;
            ServerComponentTrace.WriteLine("set all dec time t1: " + s1.TotalMilliseconds);
            ServerComponentTrace.WriteLine("set all dec time t2: " + s2.TotalMilliseconds);

            // The second pass runs after all messages are sent, so the status writes below never
            // delay the sends.
            foreach (var pair in message.DecOnlineDictionary)
            {
                Thread.Sleep(0);
                var decIP = PresentationLayerHandler.DeviceNetwork + message.ThirdPartDECIPAddress + "." + pair.Key;
                var status = pair.Value ? TelmerioOnlineStatus.Online : TelmerioOnlineStatus.Offline;
                // The dictionary records every reported address, including DECs with no record, so
                // DecChanged can seed a record created later.
                SetDecOnlineStatusDict(decIP, status);

                if (decList != null)
                {
                    var dec = decList.Where(x => x.IPAddress == decIP).FirstOrDefault();
                    if (dec == null)
                    {
                        // An unknown DEC coming online is journaled by address only. An unknown
                        // DEC going offline is not journaled.
                        if (status == TelmerioOnlineStatus.Online)
                        {
                            Journal.JournalDECChangeState(decIP, JournalLogObjectChangeStateCodes.Online);   
                        }
                    }
                    else
                    {
                        var oldState = dec.OnlineStatus;
                        dec.OnlineStatus = status;
                        // Records still in the New state are changed in memory only.
                        if (dec.State != ObjectState.New)
                        {
                            Helper.UpdateObjectToDb(dec.ObjectKey, (new[] { "OnlineStatus" }), dec.OnlineStatus);
                        }

                        if (dec.OnlineStatus == TelmerioOnlineStatus.Online)
                        {                            
                            // Journaled only on a real transition, so repeated online reports
                            // write no duplicate entries.
                            if (oldState != dec.OnlineStatus)
                            {
                                Journal.JournalObjectChangeState(dec, JournalLogObjectChangeStateCodes.Online);
                            }
                        }
                        else if (dec.OnlineStatus == TelmerioOnlineStatus.Offline)
                        {
                            // The same rule applies when going offline.
                            if (oldState != dec.OnlineStatus)
                            {
                                Journal.JournalObjectChangeState(dec, JournalLogObjectChangeStateCodes.Offline);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the DES status by address, applies it to the matching DES, then recomputes the
        /// DDS status. Going online takes the reporting address as the current one. Going offline
        /// counts only if it comes from the current address. For example, if the primary address is
        /// current and the second address reports offline, the DES stays online.
        /// </summary>
        private void OnDesOnlineMessage(DesOnlineChangeMessage message)
        {
            // The dictionary is updated before the database lookup, so reports from unknown
            // addresses still count toward the DDS status.
            var status = message.IsOnline ? TelmerioOnlineStatus.Online : TelmerioOnlineStatus.Offline;

            SetDesOnlineStatusDict(message.IPAddress, status);

            var des = Helper.GetDesByIP(message.IPAddress);
            if (des == null)
            {
                if (status == TelmerioOnlineStatus.Online)
                {
                    // As with DECs, only an unknown DES coming online is journaled, and only by
                    // address.
                    Journal.JournalDESChangeState(message.IPAddress, JournalLogObjectChangeStateCodes.Online);                    
                }

                //if the des receiving message is not in our database, we simply reject it.
                ServerComponentTrace.WriteLine("des with ipAddress " + message.IPAddress + " dosn't exist.",
                                               TraceLevel.Error);
            }
            else
            {

                var oldState = des.OnlineStatus;
                if (message.IsOnline)
                {
                    // The address that reported online becomes the current one, even if another
                    // address was current before.
                    des.CurrentIPAddress = message.IPAddress;
                    des.OnlineStatus = status;
                    if (oldState != status)
                    {
                        Journal.JournalObjectChangeState(des, JournalLogObjectChangeStateCodes.Online);
                    }
                }
                else
                {
                    // Offline reports from a non-current address are ignored, so the status and
                    // journal stay untouched.
                    if (des.CurrentIPAddress == message.IPAddress)
                    {
                        des.OnlineStatus = status;
                        // The current address is cleared, so later messages to this DES have no
                        // target until it comes online again.
                        des.CurrentIPAddress = "";
                        if (oldState != status)
                        {
                            Journal.JournalObjectChangeState(des, JournalLogObjectChangeStateCodes.Offline);
                        }
                    }
                }

                // New records are not persisted and get no follow-up messages.
                if (des.State != ObjectState.New)
                {
                    Helper.PersistObject(des); 
                    if (message.IsOnline)
                    {
                        // Every online report pushes the stored segments to the DES's current
                        // address.
                        SendUpdateSegmentMessage(des);
                    }
                    else if (des.OnlineStatus == TelmerioOnlineStatus.Offline)
                    {
                        // DECs cascade to Offline with journal entries only when this message
                        // actually left the DES offline.
                        SetAllDecState(des, TelmerioOnlineStatus.Offline, true);
                    }
                }
            }


            //update status for dds
            lock (_desOnlineStatus)
            {
                // Under the dictionary lock, the DDS is Online if any DES address is reported
                // Online. Addresses never reported do not count, and an empty dictionary gives
                // Offline. The record is written only when the status changes.
                var oldStatus = _dds.OnlineStatus;

                if (IsAllDESOffline())
                {
                    _dds.OnlineStatus = TelmerioDDSOnlineStatus.Offline;
                }
                else
                {
                    _dds.OnlineStatus = TelmerioDDSOnlineStatus.Online;
                }

                if (_dds.OnlineStatus != oldStatus)
                {
                    Helper.UpdateObjectToDb(_dds.ObjectKey, (new[] { "OnlineStatus" }), _dds.OnlineStatus);
                }
            }
        }

        /// <summary>
        /// Stores the session layer's new version as its numeric value in text, the same format
        /// Initialize and DdsChanged compare against.
        /// </summary>
        private void SessionLayerHandler_ICDVersionChanged(object sender, EventArgs e)
        {
            try
            {
                _dds.ICDVersion = ((int) _presentationLayer.SessionLayerHandler.ICDVersion).ToString();
                Helper.UpdateObjectToDb(_dds.ObjectKey, (new[] {"ICDVersion"}), _dds.ICDVersion);
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Sends a DEC its allowed floors when it is created, or when IsEdit changes to true. Its
        /// status is first seeded from the DEC status dictionary, and the message is sent only if
        /// the result is Online.
        /// </summary>
        private void DecChanged(object sender, EventArgs e)
        {
            try
            {
                // The created callback is registered without a NotificationReturn, so its sender is the key.
                var dec = sender as TelmerioDEC ?? ClientServerConnection.Instance.FindObject(sender as ObjectKey, false) as TelmerioDEC;
                // Other changed properties, such as ReaderID, leave needSend false.
                var needSend = false;

                if (e is ObjectCreatedEventArgs)
                {
                    needSend = true;
                    // Gives Unknown if the address was never reported, so a DEC created before any
                    // report is not sent anything.
                    dec.OnlineStatus = GetDecOnlineStatusDict(dec.IPAddress);
                    // The record is persisted and re-read only when it is not New.
                    if (dec.State != ObjectState.New)
                    {
                        Helper.PersistObject(dec);
                        dec = ClientServerConnection.Instance.FindObject(dec.ObjectKey, false) as TelmerioDEC;
                    }
                }
                else if (e is ObjectChangedEventArgs)
                {
                    var args = e as ObjectChangedEventArgs;
                    // Requires that IsEdit is among the changed properties and is now true.
                    // Setting it to false does nothing.
                    if (args.ChangedProperties.Any(x => x.Property == "IsEdit") && dec.IsEdit)
                    {
                        needSend = true;
                        dec.OnlineStatus = GetDecOnlineStatusDict(dec.IPAddress);
                        if (dec.State != ObjectState.New)
                        {
                            Helper.PersistObject(dec);
                            dec = ClientServerConnection.Instance.FindObject(dec.ObjectKey, false) as TelmerioDEC;
                        }
                    }
                }

                if (needSend)
                {
                    // An offline DEC gets its SetDec when its next online report arrives in
                    // OnDecOnlineMessage.
                    if (dec.OnlineStatus != TelmerioOnlineStatus.Online)
                    {
                        //The dec is offline,we can't send message. Whe DEC online, we send message for offline dec.
                        ServerComponentTrace.WriteLine("dec is not online." + dec.IPAddress, TraceLevel.Error);
                    }
                    else
                    {
                        SendSetDecMessage(dec);
                    }
                }
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Sends a DEC its allowed floors read from TelmerioAllowedFloor rows. Version1 carries
        /// only front-door floors in AllowedDoor. Version2 carries front and rear floors, with pin
        /// codes off and the audit flag taken from the DDS record.
        /// </summary>
        private void SendSetDecMessage(TelmerioDEC dec)
        {
            //compose SetDecMessage

            var FrontAlloweds = ClientServerConnection.Instance.FindCollection(typeof(TelmerioAllowedFloor), "DECID=? and DoorType=?", dec.ObjectID, TelmerioDoorType.Front) as IDataServiceCollection;
            FrontAlloweds.LoadContainerOnEnumeration = false;
            var frontAllowedFloors = FrontAlloweds.Cast<TelmerioAllowedFloor>();
            // The LINQ projection is deferred, so the query is enumerated when AddRange runs.
            var frontAllowedFloorNumbers = from x in frontAllowedFloors
                                     select x.AllowedFloor;

            // Any version other than Version1 takes the Version2 layout.
            if (_presentationLayer.SessionLayerHandler.ICDVersion == ICDVersion.Version1)
            {
                var setDecMessage = new SetDecMessageV1();
                setDecMessage.IPAddress = dec.IPAddress;
                setDecMessage.OperationMode = (DECMode)(byte)dec.OperationMode;
                setDecMessage.AllowedDoor.AddRange(frontAllowedFloorNumbers);
                _presentationLayer.SendMessageToDEC(setDecMessage);
            }
            else
            {
                var RearAlloweds = ClientServerConnection.Instance.FindCollection(typeof(TelmerioAllowedFloor), "DECID=? and DoorType=?", dec.ObjectID, TelmerioDoorType.Rear) as IDataServiceCollection;
                RearAlloweds.LoadContainerOnEnumeration = false;
                var rearAllowedFloors = RearAlloweds.Cast<TelmerioAllowedFloor>();
                var rearAllowedFloorNumbers = from x in rearAllowedFloors
                                              select x.AllowedFloor;
                var setDecMessage = new SetDecMessageV2();
                setDecMessage.IPAddress = dec.IPAddress;
                setDecMessage.OperationMode = (DECMode)(byte)dec.OperationMode;
                // Pin codes are always disabled, which matches MessageReceived ignoring
                // PinCodeMessage.
                setDecMessage.PinCodeEnabled = false;
                // Audit records are requested only when the DDS has auditing enabled.
                setDecMessage.SecurityAuditRecordEnabled = _dds.AuditEnabled;
                setDecMessage.AllowedFrontDoor.AddRange(frontAllowedFloorNumbers);
                setDecMessage.AllowedRearDoor.AddRange(rearAllowedFloorNumbers);
                _presentationLayer.SendMessageToDEC(setDecMessage);
            }

        }

        /// <summary>
        /// For every DEC under every DES of this DDS, it makes the TelmerioAllowedFloor rows match
        /// the Controlled buttons of the elevator whose ReaderID equals the DEC's, then sends
        /// SetDec. Rows are compared by floor number per door: missing ones are added and extra
        /// ones deleted. For example, stored front {1, 2} with buttons mapping to front {2, 3} adds
        /// 3, deletes 1 and keeps 2. Errors are traced per DEC and the loop continues.
        /// </summary>
        private void InitAllowedFloorByButton()
        {
            ServerComponentTrace.WriteLine("InitAllowedFloorByButton Begin.");

            var desCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "DDSID=?", _ddsId) as IDataServiceCollection;
            var desList = desCollection.Cast<TelmerioDES>().ToList();

            foreach (var des in desList)
            {
                var decCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDEC), "ParentID=?", des.ObjectID) as IDataServiceCollection;
                var decList = decCollection.Cast<TelmerioDEC>().ToList();
                foreach (var dec in decList)
                {
                    try
                    {
                        var frontCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioAllowedFloor),
                                                                                            "DECID=? and DoorType=?",
                                                                                            dec.ObjectID,
                                                                                            TelmerioDoorType.Front) as
                                             IDataServiceCollection;
                        var frontAllowedFloors = frontCollection.Cast<TelmerioAllowedFloor>().ToList();

                        var rearCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioAllowedFloor),
                                                                                            "DECID=? and DoorType=?",
                                                                                            dec.ObjectID,
                                                                                            TelmerioDoorType.Rear) as
                                             IDataServiceCollection;
                        var rearAllowedFloors = rearCollection.Cast<TelmerioAllowedFloor>().ToList();

                        var needAddFrontFloors = new List<TelmerioAllowedFloor>();
                        var needAddRearFloors = new List<TelmerioAllowedFloor>();

                        // With no matching elevator both need lists stay empty, so every existing
                        // allowed floor of this DEC is deleted below.
                        var elevator = ClientServerConnection.Instance.FindObject(typeof(Elevator), "ReaderID=?", dec.ReaderID, false) as Elevator;
                        if (elevator != null)
                        {
                            // Only Controlled buttons become allowed floors; buttons with other
                            // access statuses are left out.
                            var buttonCollection = ClientServerConnection.Instance.FindCollection(typeof(Button), "ElevatorID=? and ControlledAccessStatus=?", elevator.ObjectID, ButtonControlledAccessStatus.Controlled) as IDataServiceCollection;
                            var buttonList = buttonCollection.Cast<Button>().ToList();

                            foreach (var button in buttonList)
                            {
                                TelmerioDoorType doorType;
                                int floorNumber;
                                AuthorizedFloorsHandler.GetTelmerioFloorNumberByButton(button, _floorMappings, _dds, out doorType, out floorNumber);
                                // int.MinValue means the button has no Telmerio floor mapping. Such
                                // buttons are skipped and not treated as floor numbers.
                                if (floorNumber == int.MinValue)
                                {
                                    ServerComponentTrace.WriteLine("can't get telmerioFloorNumber.  button.ObjectID=" + button.ObjectID, TraceLevel.Warning);
                                    continue;
                                }

                                // Candidate rows are created up front but persisted only if their
                                // floor is missing.
                                var allowedFloor = ClientServerConnection.Instance.CreateObject(typeof(TelmerioAllowedFloor)) as TelmerioAllowedFloor;
                                allowedFloor.DECID = dec.ObjectID;
                                allowedFloor.DoorType = doorType;
                                allowedFloor.AllowedFloor = floorNumber;
                                // Door types other than Front and Rear are dropped.
                                switch (doorType)
                                {
                                    case TelmerioDoorType.Front:
                                        needAddFrontFloors.Add(allowedFloor);
                                        break;
                                    case TelmerioDoorType.Rear:
                                        needAddRearFloors.Add(allowedFloor);
                                        break;
                                }
                            }
                        }

                        foreach (var allowedFloor in needAddFrontFloors)
                        {
                            // A floor already stored for this door is not added again, so reruns
                            // do not create duplicates.
                            if (frontAllowedFloors.All(x => x.AllowedFloor != allowedFloor.AllowedFloor))
                            {
                                Helper.PersistObject(allowedFloor);
                            }
                        }
                        foreach (var allowedFloor in needAddRearFloors)
                        {
                            if (rearAllowedFloors.All(x => x.AllowedFloor != allowedFloor.AllowedFloor))
                            {
                                Helper.PersistObject(allowedFloor);
                            }
                        }
                        // Stored floors no button produces any more are deleted.
                        foreach (var allowedFloor in frontAllowedFloors)
                        {
                            if (needAddFrontFloors.All(x => x.AllowedFloor != allowedFloor.AllowedFloor))
                            {
                                allowedFloor.MarkForDeletion = true;
                                Helper.PersistObject(allowedFloor);
                            }
                        }
                        foreach (var allowedFloor in rearAllowedFloors)
                        {
                            if (needAddRearFloors.All(x => x.AllowedFloor != allowedFloor.AllowedFloor))
                            {
                                allowedFloor.MarkForDeletion = true;
                                Helper.PersistObject(allowedFloor);
                            }
                        }

                        // Sent whatever the DEC's online status.
                        SendSetDecMessage(dec);
                    }
                    catch (Exception e)
                    {
                        ServerComponentTrace.WriteLine(e, TraceLevel.Error);
                    }
                }
            }
            ServerComponentTrace.WriteLine("InitAllowedFloorByButton End.");
        }

        /// <summary>
        /// Keeps one allowed-floor row in step with a button's access status. Escort removes the
        /// matching row and Controlled adds it if missing; each change is followed by a SetDec
        /// message to the elevator's DEC.
        /// </summary>
        private void ButtonChanged(object sender, EventArgs e)
        {
            try
            {
                ServerComponentTrace.WriteLine("ButtonChanged Begin.");

                Button button;
                // The sender may be the Button itself or its ObjectKey, depending on how the
                // notification was populated.
                if (sender is Button)
                {
                    button = sender as Button;
                }
                else
                {                    
                    ObjectKey key = sender as ObjectKey;
                    button = ClientServerConnection.Instance.FindObject(key,false) as Button;
                }

                ServerComponentTrace.WriteLine("Button.ObjectID=" + button.ObjectID);
                if (e is ObjectChangedEventArgs)
                {
                    var args = e as ObjectChangedEventArgs;
                    // The registration already filters on this property, and this check repeats
                    // it.
                    if (args.ChangedProperties.Any(x => x.Property == "ControlledAccessStatus"))
                    {
                        // A null DEC makes the query below throw, and the catch traces it.
                        var dec = Helper.GetDecByElevatorObjectKey(button.ElevatorID);
                        TelmerioDoorType doorType;
                        int floorNumber;
                        AuthorizedFloorsHandler.GetTelmerioFloorNumberByButton(button,_floorMappings,_dds, out doorType, out floorNumber);
                        // The int.MinValue convention is the same as in InitAllowedFloorByButton:
                        // unmapped buttons change nothing.
                        if (floorNumber == int.MinValue)
                        {
                            ServerComponentTrace.WriteLine("can't get telmerioFloorNumber.  button.ObjectID=" + button.ObjectID, TraceLevel.Warning);
                            return;
                        }
                        var allowedFloors =
                               ClientServerConnection.Instance.FindCollection(typeof(TelmerioAllowedFloor),
                                                                              "DECID=? and DoorType=? and AllowedFloor=?", dec.ObjectID, doorType, floorNumber) as
                               IDataServiceCollection;
                        var ret = allowedFloors.Cast<TelmerioAllowedFloor>().ToList();
                        // Escort removes every matching row and sends SetDec after each deletion.
                        // If there are no rows, nothing is sent.
                        if (button.ControlledAccessStatus == ButtonControlledAccessStatus.Escort)
                        {
                            if (ret.Count > 0)
                            {
                                foreach (var allowedFloor in ret)
                                {
                                    allowedFloor.MarkForDeletion = true;
                                    Helper.PersistObject(allowedFloor);
                                    SendSetDecMessage(dec);
                                }
                            }
                        }
                        else if(button.ControlledAccessStatus == ButtonControlledAccessStatus.Controlled)
                        {
                            // Controlled adds the row only when none exists. Other access statuses
                            // change nothing.
                            if (ret.Count == 0)
                            {
                                var allowedFloor =
                                    ClientServerConnection.Instance.CreateObject(typeof(TelmerioAllowedFloor)) as TelmerioAllowedFloor;
                                allowedFloor.DECID = dec.ObjectID;
                                allowedFloor.DoorType = doorType;
                                allowedFloor.AllowedFloor = floorNumber;
                                Helper.PersistObject(allowedFloor);
                                SendSetDecMessage(dec);
                            }
                        }
                    }
                }
                ServerComponentTrace.WriteLine("ButtonChanged End.");
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Refreshes the cached DDS from the key on every change, whatever the properties, so later
        /// handlers see the current settings. A real ICD version change is also journaled, with the
        /// direction taken from the refreshed record.
        /// </summary>
        private void DdsChanged(object sender, EventArgs e)
        {
            try
            {
                var key = sender as ObjectKey;
                _dds = ClientServerConnection.Instance.FindObject(key, false) as TelmerioDDS;

                if (e is ObjectChangedEventArgs)
                {
                    var args = e as ObjectChangedEventArgs;
                    if (args.ChangedProperties.Any(x => x.Property == "ICDVersion"))
                    {
                        var icdVersionChangedProperty =
                            args.ChangedProperties.First(x => x.Property == "ICDVersion");
                        // A notification that lists ICDVersion with equal old and new values
                        // writes no journal entry.
                        if (icdVersionChangedProperty.NewValue != icdVersionChangedProperty.OldValue)
                        {
                            if (_dds.ICDVersion == ((int) ICDVersion.Version1).ToString())
                            {
                                Journal.JournalICDVersion(_dds, JournalLogDeviceStateCodes.ToICDVersion1);
                            }
                            else
                            {
                                Journal.JournalICDVersion(_dds, JournalLogDeviceStateCodes.ToICDVersion2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// On creation, the DES status is seeded from the address dictionary: the primary address
        /// if it reported Online, else the second address, else Offline with no current address. A
        /// creation, or a SegmentOperation change, then acts on the operation if the DES is online.
        /// Request asks the DES for its segments and Update pushes the stored ones. Either way the
        /// operation is reset to None afterwards.
        /// </summary>
        private void DesChanged(object sender, EventArgs e)
        {
            try
            {
                // The created callback is registered without a NotificationReturn, so its sender is the key.
                var des = sender as TelmerioDES ?? ClientServerConnection.Instance.FindObject(sender as ObjectKey, false) as TelmerioDES;
                var needSend = false;
                if (e is ObjectCreatedEventArgs)
                {
                    needSend = true;
                    var primaryStatus = GetDesOnlineStatusDict(des.PrimaryIPAddress);
                    var secondStatus = GetDesOnlineStatusDict(des.SecondIPAddress);
                    // The primary address is preferred when both addresses report Online.
                    if (primaryStatus == TelmerioOnlineStatus.Online)
                    {
                        des.CurrentIPAddress = des.PrimaryIPAddress;
                        des.OnlineStatus = primaryStatus;
                    } 
                    else if (secondStatus == TelmerioOnlineStatus.Online)
                    {
                        des.CurrentIPAddress = des.SecondIPAddress;
                        des.OnlineStatus = secondStatus;
                    }
                    else
                    {
                        des.CurrentIPAddress = "";
                        des.OnlineStatus = TelmerioOnlineStatus.Offline;
                    }
                    // New records are only seeded in memory.
                    if (des.State != ObjectState.New)
                    {
                        Helper.PersistObject(des);
                    }
                }
                else if (e is ObjectChangedEventArgs)
                {
                    var args = e as ObjectChangedEventArgs;
                    if (args.ChangedProperties.Any(x => x.Property == "SegmentOperation"))
                    {
                        needSend = true;
                    }
                }

                if (needSend)
                {
                    if (des.OnlineStatus == TelmerioOnlineStatus.Online)
                    {
                        if (des.SegmentOperation == SegmentOperation.Request)
                        {
                            var message = new SegmentRequestMessage();
                            message.IPAddress = des.CurrentIPAddress;
                            _presentationLayer.SendMessageToDES(message);
                            // Resetting to None raises another SegmentOperation change. That
                            // notification matches neither Request nor Update, so it sends
                            // nothing.
                            des.SegmentOperation = SegmentOperation.None;
                            Helper.UpdateObjectToDb(des.ObjectKey, (new[] { "SegmentOperation" }), des.SegmentOperation);
                        }
                        else if (des.SegmentOperation == SegmentOperation.Update)
                        {
                            SendUpdateSegmentMessage(des);
                            des.SegmentOperation = SegmentOperation.None;
                            Helper.UpdateObjectToDb(des.ObjectKey, (new[] { "SegmentOperation" }), des.SegmentOperation);
                        }
                    }
                    else
                    {
                        // The operation is left pending while the DES is offline.
                        ServerComponentTrace.WriteLine("Des " + des.PrimaryIPAddress + " " + des.SecondIPAddress + " is not online");
                    }
                }

            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Sender and event type are ignored. The whole mapping list for this DDS is reloaded and
        /// swapped in.
        /// </summary>
        private void TelmerioFloorMappingChanged(object sender, EventArgs e)
        {
            try
            {
                var telmerioFloorMappingCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioFloorMapping),
                                                                                                "DDSID = ?", _ddsId) as
                                                 IDataServiceCollection;
                telmerioFloorMappingCollection.LoadContainerOnEnumeration = false;
                _floorMappings = telmerioFloorMappingCollection.Cast<TelmerioFloorMapping>().ToList();
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Sends one floor to a DEC as a manual action with credential "0", which
        /// SendFloorNumberToDec marks as valid. A missing DEC or an args type that does not match
        /// does nothing.
        /// </summary>
        private void DECManualActionOccured(object sender, EventArgs e)
        {
            try
            {
                var args = e as DECManualActionEventArgs;
                var key = sender as ObjectKey;
                TelmerioDEC dec = ClientServerConnection.Instance.FindObject(key, false) as TelmerioDEC;
                if (args!=null && dec!=null)
                {
                    SendFloorNumberToDec(dec,args.FloorNumber,args.ElevatorDoorType);
                }
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Rebuilds every DEC's allowed floors from the buttons on request. Errors beyond the
        /// per-DEC ones are traced here.
        /// </summary>
        private void ReinitializeAllAllowedFloorOperationOccured(object sender, EventArgs e)
        {
            try
            {
                ServerComponentTrace.WriteLine("ReinitializeAllAllowedFloorOperationOccured Begin.");

                InitAllowedFloorByButton();

                ServerComponentTrace.WriteLine("ReinitializeAllAllowedFloorOperationOccured End.");

            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Writes the same status to every DEC under the DES. When needJournal is true, a journal
        /// entry is written only for DECs whose status actually changed. Online, Offline and
        /// Unknown each have their own code; other values are written but not journaled.
        /// </summary>
        private static void SetAllDecState(TelmerioDES des, TelmerioOnlineStatus status, bool needJournal)
        {
            var decCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDEC), "ParentID=?",
                                                                               des.ObjectID) as IDataServiceCollection;
            decCollection.LoadContainerOnEnumeration = false;
            var decList = decCollection.Cast<TelmerioDEC>().ToList();
            foreach (var dec in decList)
            {
                var old = dec.OnlineStatus;
                dec.OnlineStatus = status;
                Helper.UpdateObjectToDb(dec.ObjectKey, (new[] { "OnlineStatus" }), dec.OnlineStatus);
                if (needJournal && status != old)
                {
                    if (status == TelmerioOnlineStatus.Online)
                    {
                        Journal.JournalObjectChangeState(dec, JournalLogObjectChangeStateCodes.Online);
                    }
                    else if (status == TelmerioOnlineStatus.Offline)
                    {
                        Journal.JournalObjectChangeState(dec, JournalLogObjectChangeStateCodes.Offline);   
                    }
                    else if(status == TelmerioOnlineStatus.Unknown)
                    {
                        Journal.JournalObjectChangeState(dec,JournalLogObjectChangeStateCodes.Unknown);
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the stored segments of a DES to its current address, keyed by SegmentNumber,
        /// along with its SegmentEnabled flag. Two rows with the same number make Add throw and
        /// nothing is sent.
        /// </summary>
        private void SendUpdateSegmentMessage(TelmerioDES des)
        {
            var segmentCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioSegment), "DESID=?", des.ObjectID) as IDataServiceCollection;
            segmentCollection.LoadContainerOnEnumeration = false;
            var segmentList = segmentCollection.Cast<TelmerioSegment>().ToList();
            var message = new SegmentUpdateMessage();
            message.IPAddress = des.CurrentIPAddress;
            message.Enabled = des.SegmentEnabled;
            foreach (var segment in segmentList)
            {
                var floors = GetSegmentFloors(segment);
                message.SegmentDictionary.Add(segment.SegmentNumber, floors);
            }
            _presentationLayer.SendMessageToDES(message);
        }

        /// <summary>
        /// Parses a segment's floor list, splitting on spaces and commas and dropping empty pieces.
        /// For example, "3, 5,,9" gives [3, 5, 9]. A non-numeric piece throws FormatException.
        /// </summary>
        private List<int> GetSegmentFloors(TelmerioSegment segment)
        {
            var splitBy = new[] { ' ', ',' };
            var floorNumbers = segment.TelmerioFloorList.Split(splitBy, StringSplitOptions.RemoveEmptyEntries);
            var floors = new List<int>();
            foreach (var floorNumber in floorNumbers)
            {
                floors.Add(int.Parse(floorNumber));
            }
            return floors;
        }

        /// <summary>
        /// Sends one authorized floor as credential "0" in the layout of the current ICD version. A
        /// default operation mode also gets the floor as its default floor. Version1 ignores the
        /// door type. Version2 places the floor in the front or rear list and sets the default
        /// floor's door type.
        /// </summary>
        private void SendFloorNumberToDec(TelmerioDEC dec, int floorNumber, TelmerioDoorType doorType)
        {
            if (_presentationLayer.SessionLayerHandler.ICDVersion == ICDVersion.Version1)
            {
                var authorizedFloorMessage = new AuthorizedFloorMessageV1();
                authorizedFloorMessage.IPAddress = dec.IPAddress;
                authorizedFloorMessage.CredentialNumber = "0";
                authorizedFloorMessage.OperationMode = (DECMode)(byte)dec.OperationMode;
                authorizedFloorMessage.SpecialFeature = DECSpecialFeature.Normal;

                // Only the two default modes carry a default floor.
                if (authorizedFloorMessage.OperationMode == DECMode.DynamicDefault ||
                    authorizedFloorMessage.OperationMode == DECMode.StaticDefault)
                {
                    authorizedFloorMessage.DefaultFloor = floorNumber;
                }
                authorizedFloorMessage.CredentialValid = true;
                authorizedFloorMessage.AuthorizedDoor.Add(floorNumber);

                _presentationLayer.SendMessageToDEC(authorizedFloorMessage);
            }
            else if (_presentationLayer.SessionLayerHandler.ICDVersion == ICDVersion.Version2)
            {
                var authorizedFloorMessage = new AuthorizedFloorMessageV2();
                authorizedFloorMessage.IPAddress = dec.IPAddress;
                authorizedFloorMessage.CredentialNumber = "0";
                authorizedFloorMessage.OperationMode = (DECMode)(byte)dec.OperationMode;
                authorizedFloorMessage.SpecialFeature = DECSpecialFeature.Normal;

                if (authorizedFloorMessage.OperationMode == DECMode.DynamicDefault ||
                    authorizedFloorMessage.OperationMode == DECMode.StaticDefault)
                {
                    authorizedFloorMessage.DefaultFloor = floorNumber;
                    authorizedFloorMessage.DefaultFloorDoorType = (DoorType)doorType;
                }
                authorizedFloorMessage.CredentialValid = true;
                // Any door type other than Front goes into the rear list.
                if (doorType == TelmerioDoorType.Front)
                {
                    authorizedFloorMessage.AuthorizedFrontDoor.Add(floorNumber);
                }
                else
                {
                    authorizedFloorMessage.AuthorizedRearDoor.Add(floorNumber);
                }
                _presentationLayer.SendMessageToDEC(authorizedFloorMessage);
            }
        }

        /// <summary>
        /// Turns a journaled CardAdmitted or CardRejected event at an Elevator into an
        /// AuthorizedFloor message for that elevator's DEC. The DEC must exist and be Online, and
        /// the event must be younger than the DDS MaxDelayTime. Admitted cards get their authorized
        /// floors; rejected cards get CredentialValid false and no floors. Flags from the person
        /// and their default-floor record set SpecialFeature.
        /// </summary>
        private void CardSwiped(object sender, EventArgs e)
        {
            try
            {
                ServerComponentTrace.WriteLine("CardSwiped");

                string messageType;
                string secondaryObjectType;
                DateTime logMessageDateTime;
                ObjectKey personnelObjectKey;
                ObjectKey elevatorObjectKey;



                // Below 1.92 the sender is read as a JournalLog, from 1.92 up to but not including
                // 2.1 as Journaling2, and otherwise from the message-proxy event.
                if (DriverManager.Instance.CrossFireVersion < new Version(1, 92))
                {
                    GetLogMessageFor191(sender, out messageType, out secondaryObjectType, out logMessageDateTime,
                                        out personnelObjectKey, out elevatorObjectKey);
                    ServerComponentTrace.WriteLine("GetLogMessageFor191");
                }
                else if (DriverManager.Instance.CrossFireVersion >= new Version(1, 92) &&
                         DriverManager.Instance.CrossFireVersion < new Version(2, 1))
                {
                    GetLogMessageFor192(sender, out messageType, out secondaryObjectType, out logMessageDateTime,
                                        out personnelObjectKey, out elevatorObjectKey);
                    ServerComponentTrace.WriteLine("GetLogMessageFor192");
                }
                else
                {
                    GetLogMessageFor201(sender, e, out messageType, out secondaryObjectType, out logMessageDateTime,
                                        out personnelObjectKey, out elevatorObjectKey);
                    ServerComponentTrace.WriteLine("GetLogMessageFor201");
                }
                ServerComponentTrace.WriteLine("messageType=" + messageType + " secondaryObjectType=" + secondaryObjectType);
                // All other message types are ignored.
                if (messageType == "CardAdmitted" || messageType == "CardRejected")
                {
                    if (secondaryObjectType == typeof (Elevator).FullName)
                    {
                        var span = (DateTime.UtcNow - logMessageDateTime);
                        ServerComponentTrace.WriteLine("Time span is:" + span.ToString());
                        // MaxDelayTime is a number of seconds. For example, with 5, an event 3 s
                        // old is sent and one 7 s old is dropped.
                        if (DateTime.UtcNow - logMessageDateTime < new TimeSpan(0, 0, _dds.MaxDelayTime))
                        {
                            DateTime t1 = DateTime.Now;
                            //send authorized floor to DEC
                            //The level of operation for DDS is elevator, so legal value for personnelObjectKey and elevatorObjectKey is personnelID and elevatorID respectively.
                            int personnelID = (Int32)((object[])personnelObjectKey.Values)[0];
                            // The elevator ID is the first value of its key, and DEC lookup goes
                            // through it.
                            int elevatorID = (Int32)((object[])elevatorObjectKey.Values)[0];
                            var dec = Helper.GetDecByElevatorObjectKey(elevatorID);
                            if (dec == null)
                            {
                                ServerComponentTrace.WriteLine("dec is null, can not find dec by elevator key "+elevatorID, TraceLevel.Error);
                                return;
                            }
                            // An offline DEC gets no message, and the swipe is not sent again
                            // later.
                            if (dec.OnlineStatus != TelmerioOnlineStatus.Online)
                            {
                                ServerComponentTrace.WriteLine("dec is not online."+dec.IPAddress, TraceLevel.Error);
                                return;
                            }
                            // The default-floor record both supplies the default floor and turns
                            // on the feature flags below.
                            var defaultFloor = Helper.GetDefaultFloorByPersonnelObjectKey(personnelObjectKey);
                            var person = ClientServerConnection.Instance.FindObject(typeof(Personnel), personnelID, false) as Personnel;
                            DECSpecialFeature specialFeature;
                            // AlternateShunt sets IgnoreDoorTimer as the base flag, and later
                            // flags are ORed onto it.
                            if (person != null && person.AlternateShunt)
                            {
                                specialFeature = DECSpecialFeature.IgnoreDoorTimer;
                            }
                            else
                            {
                                specialFeature = DECSpecialFeature.Normal;
                            }

                            if (defaultFloor != null)
                            {
                                if (defaultFloor.VIP)
                                {
                                    specialFeature |= DECSpecialFeature.VIP;
                                }
                                if (defaultFloor.Vertigo)
                                {
                                    specialFeature |= DECSpecialFeature.Vertigo;
                                }
                                if (defaultFloor.SplitGroupOperation)
                                {
                                    specialFeature |= DECSpecialFeature.SplitGroupOperation;
                                }
                                if (defaultFloor.TD20)
                                {
                                    specialFeature |= DECSpecialFeature.TD_Mode_20_seconds;
                                }
                                if (defaultFloor.TD40)
                                {
                                    specialFeature |= DECSpecialFeature.TD_Mode_40_seconds;
                                }
                                if (defaultFloor.CIMOverride)
                                {
                                    specialFeature |= DECSpecialFeature.CIM_Override;
                                }
                            }

                            

                            
                            // Version1 and Version2 fill the same fields except for the door lists
                            // and the default floor's door type.
                            if (_presentationLayer.SessionLayerHandler.ICDVersion == ICDVersion.Version1)
                            {
                                var authorizedFloorMessage = new AuthorizedFloorMessageV1();
                                authorizedFloorMessage.IPAddress = dec.IPAddress;
                                authorizedFloorMessage.CredentialNumber = personnelID.ToString();
                                authorizedFloorMessage.OperationMode = (DECMode)(byte)dec.OperationMode;
                                authorizedFloorMessage.SpecialFeature = specialFeature;

                                // Outside the two default modes no default floor is set.
                                if (authorizedFloorMessage.OperationMode == DECMode.DynamicDefault ||
                                    authorizedFloorMessage.OperationMode == DECMode.StaticDefault)
                                {
                                    if (defaultFloor != null)
                                    {
                                        authorizedFloorMessage.DefaultFloor = defaultFloor.DefaultFloor;
                                    }
                                    else
                                    {
                                        // With no default-floor record, the fallback default floor
                                        // is used.
                                        authorizedFloorMessage.DefaultFloor = _defaultFloorNumber;
                                    }
                                }

                                // Only CardAdmitted gets floors; CardRejected is sent with
                                // CredentialValid false and an empty door list.
                                if (messageType == "CardAdmitted")
                                {
                                    authorizedFloorMessage.CredentialValid = true;
                                    var frontFloors = new List<int>();
                                    var rearFloors = new List<int>();
                                    // The Version1 layout has one door list, so only front floors
                                    // are sent and rear floors are discarded.
                                    AuthorizedFloorsHandler.GetAuthorizedFloorlist(personnelID, elevatorID, _floorMappings, _dds, out frontFloors, out rearFloors);
                                    authorizedFloorMessage.AuthorizedDoor.AddRange(frontFloors);
                                }
                                else
                                {
                                    authorizedFloorMessage.CredentialValid = false;
                                }

                                DateTime t2 = DateTime.Now;
                                _presentationLayer.SendMessageToDEC(authorizedFloorMessage);
                                DateTime t3 = DateTime.Now;

                                TimeSpan span2 = t2 - t1;
                                TimeSpan span3 = t3 - t2;
                                ServerComponentTrace.WriteLine("TotalMilliseconds for get data:" + span2.TotalMilliseconds);
                                ServerComponentTrace.WriteLine("TotalMilliseconds for send data:" + span3.TotalMilliseconds);
                            }
                            else if (_presentationLayer.SessionLayerHandler.ICDVersion == ICDVersion.Version2)
                            {
                                var des = ClientServerConnection.Instance.FindObject(typeof (TelmerioDES), dec.ParentID, false) as TelmerioDES;
                                var authorizedFloorMessage = new AuthorizedFloorMessageV2();
                                authorizedFloorMessage.IPAddress = dec.IPAddress;

                                authorizedFloorMessage.CredentialNumber = personnelID.ToString();
                                authorizedFloorMessage.OperationMode = (DECMode)(byte)dec.OperationMode;
                                authorizedFloorMessage.SpecialFeature = specialFeature;

                                if (authorizedFloorMessage.OperationMode == DECMode.DynamicDefault ||
                                    authorizedFloorMessage.OperationMode == DECMode.StaticDefault)
                                {
                                    if (defaultFloor != null)
                                    {
                                        authorizedFloorMessage.DefaultFloor = defaultFloor.DefaultFloor;
                                        authorizedFloorMessage.DefaultFloorDoorType = (DoorType)defaultFloor.DoorType;
                                    }
                                    else
                                    {
                                        // Without a record, the fallback floor is given a front
                                        // door.
                                        authorizedFloorMessage.DefaultFloor = _defaultFloorNumber;
                                        authorizedFloorMessage.DefaultFloorDoorType = Communication.DoorType.Front;
                                    }
                                }

                                if (messageType == "CardAdmitted")
                                {
                                    authorizedFloorMessage.CredentialValid = true;
                                    var frontFloors = new List<int>();
                                    var rearFloors = new List<int>();
                                    //Get allowed floortable from personnelObjectKey and elevatorObjectKey instead of directly getting from data base. 
                                    AuthorizedFloorsHandler.GetAuthorizedFloorlist(personnelID, elevatorID, _floorMappings, _dds,out frontFloors, out rearFloors);
                                    authorizedFloorMessage.AuthorizedFrontDoor.AddRange(frontFloors);
                                    // Version2 carries both door lists.
                                    authorizedFloorMessage.AuthorizedRearDoor.AddRange(rearFloors);
                                }
                                else
                                {
                                    authorizedFloorMessage.CredentialValid = false;
                                }

                                DateTime t2 = DateTime.Now;
                                _presentationLayer.SendMessageToDEC(authorizedFloorMessage);
                                DateTime t3 = DateTime.Now;

                                TimeSpan span2 = t2 - t1;
                                TimeSpan span3 = t3 - t2;
                                ServerComponentTrace.WriteLine("TotalMilliseconds for get data:" + span2.TotalMilliseconds);
                                ServerComponentTrace.WriteLine("TotalMilliseconds for send data:" + span3.TotalMilliseconds);
                            }
                            else
                            {
                                // Thrown when the version is neither of the two known values, and
                                // traced by the catch below.
                                throw new Exception("Unknown ICDVersion");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }


        /// <summary>
        /// Copies the five fields CardSwiped needs straight from a JournalLog sender.
        /// </summary>
        private void GetLogMessageFor191(object sender, out string messageType, out string secondaryObjectType, out DateTime logMessageDateTime, out ObjectKey primaryLogObjectKey, out ObjectKey secondaryLogObjectKey)
        {
            var log = sender as JournalLog;

            messageType = log.MessageType;
            secondaryObjectType = log.SecondaryObjectType;
            logMessageDateTime = log.MessageUTC;
            primaryLogObjectKey = log.PrimaryObjectKey;
            secondaryLogObjectKey = log.SecondaryObjectKey;
        }

        /// <summary>
        /// Identical to the JournalLog version, but reads the sender as Journaling2.
        /// </summary>
        private void GetLogMessageFor192(object sender, out string messageType, out string secondaryObjectType, out DateTime logMessageDateTime, out ObjectKey primaryLogObjectKey, out ObjectKey secondaryLogObjectKey)
        {
            var log = sender as Journaling2;

            messageType = log.MessageType;
            secondaryObjectType = log.SecondaryObjectType;
            logMessageDateTime = log.MessageUTC;
            primaryLogObjectKey = log.PrimaryObjectKey;
            secondaryLogObjectKey = log.SecondaryObjectKey;
        }

        /// <summary>
        /// Builds the same five fields from a message-proxy event. The primary key is made from the
        /// sender's identifier and the secondary key from the event's secondary object, and the
        /// time is converted to UTC. With no secondary object the type is empty, so CardSwiped
        /// ignores the event.
        /// </summary>
        private void GetLogMessageFor201(object sender, EventArgs e, out string messageType, out string secondaryObjectType, out DateTime logMessageDateTime, out ObjectKey primaryLogObjectKey, out ObjectKey secondaryLogObjectKey)
        {            
            var journal = sender as CoreDSO;
            var log = e as SoftwareHouse.CrossFire.Common.EventServer.MessageProxyEventArgs;
            messageType = log.MessageType;
            if (log.SecondaryObject != null)
            {
                var secondaryObject = log.SecondaryObject as CoreDSO;
                secondaryObjectType = secondaryObject.TypeFullName;
                logMessageDateTime = log.MessageTime.ToUniversalTime();
                primaryLogObjectKey = new ObjectKey(journal.ObjectIdentifier);
                secondaryLogObjectKey = new ObjectKey(secondaryObject.ObjectIdentifier);
            }
            else
            {
                secondaryObjectType = string.Empty;                
                logMessageDateTime = log.MessageTime.ToUniversalTime();
                primaryLogObjectKey = new ObjectKey();
                secondaryLogObjectKey = new ObjectKey();
            }
        }

        /// <summary>
        /// Adds or overwrites the DES status for an address under the dictionary lock.
        /// </summary>
        private void SetDesOnlineStatusDict(string ip, TelmerioOnlineStatus status)
        {
            lock (_desOnlineStatus)
            {
                if (_desOnlineStatus.ContainsKey(ip))
                {
                    _desOnlineStatus[ip] = status;
                }
                else
                {
                    _desOnlineStatus.Add(ip, status);
                }
            }
        }
        /// <summary>
        /// Returns Unknown for an address never reported.
        /// </summary>
        private TelmerioOnlineStatus GetDesOnlineStatusDict(string ip)
        {
            lock (_desOnlineStatus)
            {
                if (_desOnlineStatus.ContainsKey(ip))
                {
                    return _desOnlineStatus[ip];
                }
                return TelmerioOnlineStatus.Unknown;
            }
        }

        /// <summary>
        /// True when no address is Online, including when the dictionary is empty. Callers must
        /// hold the _desOnlineStatus lock, as OnDesOnlineMessage does.
        /// </summary>
        private bool IsAllDESOffline()
        {
            return !_desOnlineStatus.Any(x => (x.Value == TelmerioOnlineStatus.Online));
        }

        /// <summary>
        /// Adds or overwrites the DEC status for an address under its lock.
        /// </summary>
        private void SetDecOnlineStatusDict(string ip, TelmerioOnlineStatus status)
        {
            lock (_decOnlineStatus)
            {
                if (_decOnlineStatus.ContainsKey(ip))
                {
                    _decOnlineStatus[ip] = status;
                }
                else
                {
                    _decOnlineStatus.Add(ip, status);
                }
            }
        }

        /// <summary>
        /// Returns Unknown for an address never reported, which keeps DecChanged from sending to
        /// it.
        /// </summary>
        private TelmerioOnlineStatus GetDecOnlineStatusDict(string ip)
        {
            lock (_decOnlineStatus)
            {
                if (_decOnlineStatus.ContainsKey(ip))
                {
                    return _decOnlineStatus[ip];
                }
                return TelmerioOnlineStatus.Unknown;
            }
        }

        /// <summary>
        /// Once a day, after the configured time, deletes the TelmerioAudit rows above
        /// MaxAuditCount, lowest ObjectID first. For example, 1200 rows with a maximum of 1000
        /// deletes the 200 lowest IDs. All errors are traced and swallowed.
        /// </summary>
        private void DeleteTelmerioAuditTimerCallBack(object state)
        {
            try
            {
                lock (_deleteAuditLocker)
                {
                    // AuditDeletedTime is parsed as a time of day and added to today's date. For
                    // example, "02:30" gives today at 02:30. The purge runs on the first tick
                    // after that time, and only once, because _lastTimeOfDeleteTelmerioAudit is then
                    // later than it. If parsing fails, the exception is logged on every tick.
                    var deletedDateTime = DateTime.Now.Date + TimeSpan.Parse(_dds.AuditDeletedTime);
                    if (_lastTimeOfDeleteTelmerioAudit < deletedDateTime && DateTime.Now > deletedDateTime)
                    {
                        // The time is recorded before the purge, so a purge that fails is not
                        // retried until the next day's time passes.
                        _lastTimeOfDeleteTelmerioAudit = DateTime.Now;
                        ServerComponentTrace.WriteLine("DeleteTelmerioAuditTimerCallBack");
                        var auditCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioAudit), "", new object[] { },
                                                                                  new string[] { },
                                                                                  CollectionOptions.
                                                                                      LoadContainerOnEnumeration) as
                                    IDataServiceCollection;
                        int count = auditCollection.Count;
                        ServerComponentTrace.WriteLine("Audit count: " + count);
                        // At or below the maximum, nothing is deleted.
                        if (count > _dds.MaxAuditCount)
                        {
                            int deleteCount = count - _dds.MaxAuditCount;
                            var criteria = new CollectionCriteria();
                            criteria.TypeFullName = typeof(TelmerioAudit).FullName;
                            criteria.CollectionOptions = CollectionOptions.PartialObject;

                            //Equals to select ObjectID from TelmerioAudit order by ObjectID
                            criteria.Properties = new[] { "ObjectID" };
                            criteria.Sort = "ObjectID";
                            // The row limit makes the sorted query return exactly the surplus
                            // rows.
                            criteria.ReturnRowLimit = deleteCount;
                            
                            var oldestAudits = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
                            ServerComponentTrace.WriteLine("to be deleted Audit count: " + oldestAudits.Count);

                            for (int i = 0; i < oldestAudits.Count; i++)
                            {
                                // Rows are deleted one at a time by key.
                                ClientServerConnection.Instance.DeleteObject(oldestAudits[i].ObjectKey);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }
    }
}
