/*
 * Drives HDVR video servers and cameras for the surrounding video framework by overriding its
 * poll, preset, record and time-sync hooks. A poll runs Connect. Connect asks the server for its
 * version and, for versions above 3.5, checks an option license before it keeps one session
 * processor per server ObjectID in a shared dictionary. Server change and delete notifications,
 * registered in Start and removed in Shutdown, close and drop those processors when a server is
 * deleted or disabled. Record requests go through the stored processor. AlarmMessageReceived turns
 * device alarm messages into camera video-loss and motion state, journal entries and persisted
 * camera objects. Every access to the dictionary is done under a lock on that dictionary.
 */
using CalmeLio.Common.HDVR;
using CalmeLio.Common.HDVR.Common;
using CalmeLio.Common.HDVR.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using SoftwareHouse.CrossFire.Server.VideoServerComponent;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalmeLio.HardwareInterface.HDVR.HardwareInterface
{
    public class HDVRVideoObjectProcessor : VideoObjectProcessor
    {
        /// <summary>
        /// The base receives the HDVR server and camera types that this processor works with.
        /// </summary>
        public HDVRVideoObjectProcessor()
            : base(typeof(HDVRVideoServer), typeof(HDVRVideoCamera))
        { 
        }

        /// <summary>
        /// create a command connection to the video server.
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        private static Command CreateCommand(VideoServer server)
        {
            // Each call builds a new Command from the server's address, live port, user ID and
            // decoded password; every caller here disposes it with a using block.
            string passwd = server.DecodedPassword;
            return new Command(server.IPAddress, (short)server.LivePort,server.UserID, passwd);
        }

        /// <summary>
        /// Keyed by server ObjectID. Connect adds an entry after it succeeds. Deleting the server,
        /// disabling it, or a failed Connect closes the entry and removes it. Every read and write
        /// happens under a lock on this dictionary, so polls, record requests and callbacks never
        /// interleave their changes.
        /// </summary>
        private Dictionary<int, HDVRSessionProcessor> _sessionProcessorDict = new Dictionary<int, HDVRSessionProcessor>();

        public override void Start()
        {
            try
            {
                // Both callbacks are registered before base.Start. If either registration throws,
                // base.Start is skipped.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                                                                       new[] { typeof(HDVRVideoServer).FullName },
                                                                           HDVRVideoServerChanged, NotificationReturn.ObjectFullyPopulated);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                                                                                      new[] {typeof(HDVRVideoServer).FullName},
                                                                                      HDVRVideoServerDeleted, NotificationReturn.ObjectFullyPopulated);
                
                base.Start();

                HDVRServerComponentTrace.WriteLine("HDVR video driver is started", System.Diagnostics.TraceLevel.Info);
            }
            catch (Exception e)
            {

                // The failure is only traced and journaled, so Start returns normally even when
                // base.Start never ran.
                HDVRServerComponentTrace.WriteLine(e.ToString(), System.Diagnostics.TraceLevel.Error);

                Journal.JournalDriverError(
                    JournalLogSystemErrorCodes.VideoServerLogSystemErrorCode, e.Message);
            }
            


        }

        public override void Shutdown()
        {
            try
            {
                // Unregistering first keeps further change and delete notifications from reaching
                // the handlers while the processors are closed.
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs),
                                                                         HDVRVideoServerChanged);
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs),
                                                                         HDVRVideoServerDeleted);
                
                
                // Every processor is closed, but its entry stays in the dictionary. A Close that
                // throws skips the remaining processors and base.Shutdown, and the exception goes
                // to the catch.
                lock (_sessionProcessorDict)
                {
                    foreach (var id in _sessionProcessorDict.Keys)
                    {
                        _sessionProcessorDict[id].Close();
                    }
                }

                base.Shutdown();

                HDVRServerComponentTrace.WriteLine("HDVR video driver is stopped", System.Diagnostics.TraceLevel.Info);
            }
            catch (System.Exception e)
            {

                HDVRServerComponentTrace.WriteLine(e.ToString(), System.Diagnostics.TraceLevel.Error);

                Journal.JournalDriverError(
                    JournalLogSystemErrorCodes.VideoServerLogSystemErrorCode, e.Message);
            }
            
        }



        /// <summary>
        /// call back method, close camera processor when delete video server.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HDVRVideoServerDeleted(object sender, EventArgs e)
        {
            try
            {
                HDVRVideoServer videoServer = sender as HDVRVideoServer;
                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[begin] HDVRVideoServerDeleted server: {0} ({1}) {2}", videoServer.Name, videoServer.IPAddress, videoServer.Enabled));

                lock (_sessionProcessorDict)
                {                    
                    // A server that never connected, or whose processor was already removed, has
                    // no entry and is skipped.
                    if (_sessionProcessorDict.ContainsKey(videoServer.ObjectID))
                    {
                        _sessionProcessorDict[videoServer.ObjectID].Close();

                        _sessionProcessorDict.Remove(videoServer.ObjectID);
                                                    
                    }                    
                    
                }

                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[end] HDVRVideoServerDeleted server: {0} ({1}) {2}", videoServer.Name, videoServer.IPAddress,videoServer.Enabled));
            }
            catch (System.Exception ex)
            {

                HDVRServerComponentTrace.WriteLine(ex.ToString(), System.Diagnostics.TraceLevel.Error);

                Journal.JournalDriverError(
                    JournalLogSystemErrorCodes.VideoServerLogSystemErrorCode, ex.Message);
            }
        }

        /// <summary>
        /// call back method, when HDVRServer is disabled, close its session processor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HDVRVideoServerChanged(object sender, EventArgs e)
        {
            HDVRVideoServer videoServer = null;
            try
            {
                videoServer = sender as HDVRVideoServer;
                var objectChangedArgs = e as ObjectChangedEventArgs;
                // SingleOrDefault gives null when Enabled is not among the changed properties, so
                // any other edit to the server is ignored here. It throws if Enabled appears more
                // than once, and the catch below handles that.
                var enabledChange = objectChangedArgs.ChangedProperties.SingleOrDefault(x => x.Property == "Enabled");
                if (enabledChange != null && enabledChange.NewValue != enabledChange.OldValue)
                {
                    HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[begin] HDVRVideoServerEnabledChanged server: {0} ({1}) {2}", videoServer.Name, videoServer.IPAddress, videoServer.Enabled));

                    // The handler acts only on a change to disabled. A change to enabled only
                    // writes the trace lines; a new session processor comes only from a later
                    // successful Connect.
                    if (!videoServer.Enabled)
                    {
                        lock (_sessionProcessorDict)
                        {
                            if (_sessionProcessorDict.ContainsKey(videoServer.ObjectID))
                            {
                                _sessionProcessorDict[videoServer.ObjectID].Close();

                                _sessionProcessorDict.Remove(videoServer.ObjectID);
                            }
                           
                        }

                        // SetCommLoss has an empty body.
                        SetCommLoss(videoServer);
                    }
                    
                    HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[end] HDVRVideoServerEnabledChanged server: {0} ({1}) {2}", videoServer.Name, videoServer.IPAddress, videoServer.Enabled));
                }

            }
            catch (System.Exception ex)
            {

                HDVRServerComponentTrace.WriteLine(ex.ToString(), System.Diagnostics.TraceLevel.Error);

                Journal.JournalDriverError(
                    JournalLogSystemErrorCodes.VideoServerLogSystemErrorCode, ex.Message);
            }           

        }

        protected override void DoCameraPreset(VideoServer server, VideoCamera camera)
        {
            try
            {
                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[begin] Preset called on {0} server, cameraID {1} with preset {2}", server.IPAddress, camera.Number, camera.CurrentPreset), System.Diagnostics.TraceLevel.Info);

                // Both the preset and the camera number are converted to uint for the device
                // command. The Command is opened for this one call and disposed as soon as
                // PTZGotoPreset returns.
                uint preset = (uint)((camera as HDVRVideoCamera).CurrentPreset);              

                using (Command cmd = CreateCommand(server))
                {
                    uint cameraId = (uint)camera.Number;
                    cmd.PTZGotoPreset(cameraId, preset);
                }

                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[end] Preset called on {0} server, cameraID {1} with preset {2}", server.IPAddress, camera.Number, camera.CurrentPreset), System.Diagnostics.TraceLevel.Info);
            }
            catch (System.Exception e)
            {

                // The exception object itself is passed, so the trace line carries its ToString
                // text, stack trace included.
                HDVRServerComponentTrace.WriteLine(e, System.Diagnostics.TraceLevel.Error);

                Journal.JournalDriverError(
                    JournalLogSystemErrorCodes.VideoServerLogSystemErrorCode, e.Message);
            }


        }



        protected override void DoCameraPattern(VideoServer server, VideoCamera camera)
        {
            //not supported by this driver.
        }

        /// <summary>
        /// A poll is a full Connect. True means the server answered, passed the license check where
        /// one applies, and has a session processor.
        /// </summary>
        protected override bool DoServerPoll(VideoServer server)
        {
            try
            {
                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[begin] HDVR video driver DoServerPoll {0} ({1})", server.Name, server.IPAddress));

                bool res = Connect(server as HDVRVideoServer);

                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[end] HDVR video driver DoServerPoll {0} ({1})", server.Name, server.IPAddress));

                return res;
            }
            catch (System.Exception e)
            {

                HDVRServerComponentTrace.WriteLine(e, System.Diagnostics.TraceLevel.Error);

                Journal.JournalDriverError(
                    JournalLogSystemErrorCodes.VideoServerLogSystemErrorCode, e.Message);
                // Any exception, including one thrown by a trace line, makes the poll report
                // false.
                return false;
            }
        }


        protected override void DoCameraRecord(VideoCamera camera, VideoServer server, int postAlarmTime, int preAlarmTime)
        {
            try
            {
                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[begin] DoCameraRecord on {0} server, cameraID {1} with preAlarmTime of {2} and postAlarmTime of {3}", server.IPAddress, camera.Number, preAlarmTime, postAlarmTime));

                // Recording is requested only for a server that has a session processor; for any
                // other server, only the trace lines run. The Command is created under the lock
                // and disposed after BeginRecord returns.
                lock (_sessionProcessorDict)
                {
                    if (_sessionProcessorDict.ContainsKey(server.ObjectID))
                    {
                        using (Command cmd = CreateCommand(server))
                        {
                            _sessionProcessorDict[server.ObjectID].BeginRecord((uint)camera.Number, preAlarmTime, postAlarmTime, cmd);
                        }
                    }
                }

                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[end] DoCameraRecord on {0} server, cameraID {1} with preAlarmTime of {2} and postAlarmTime of {3}", server.IPAddress, camera.Number, preAlarmTime, postAlarmTime));

            }
            catch (System.Exception e)
            {

                HDVRServerComponentTrace.WriteLine(e, System.Diagnostics.TraceLevel.Error);

                Journal.JournalDriverError(
                    JournalLogSystemErrorCodes.VideoServerLogSystemErrorCode, e.Message);
            }
            
        }

        /// <summary>
        /// here give an empty method implemention
        /// </summary>
        /// <param name="server"></param>
        protected override void DoServerTimeSync(VideoServer server)
        { //nothing to do here
        }


        /// <summary>
        /// Holds the dictionary lock for the whole attempt: version query, optional license check,
        /// processor creation and status update. A callback therefore cannot remove the entry
        /// halfway through. The method returns true only when it reaches the end of the try block.
        /// </summary>
        private bool Connect(HDVRVideoServer videoserver)
        {
            //lock writing to _sessionProcessorDict
            //to avoid mess when handle callback
            lock (_sessionProcessorDict)
            {
                try
                {                    
                    using (Command cmd = CreateCommand(videoserver))
                    {
                        // The version string must be one that System.Version can parse, such as
                        // "3.6.1". Otherwise the Version constructor throws and the catch below
                        // treats the server as offline.
                        string serverVersion = cmd.GetServerVersion();
                        HDVRServerComponentTrace.WriteLine(serverVersion);
                        // Example: "3.6" compares greater than "3.5" and needs the license check,
                        // while "3.5" and "3.4.2" skip it. "3.5.0" also compares greater than
                        // "3.5", because a defined build number ranks above an undefined one.
                        if (new Version(serverVersion) > new Version("3.5"))
                        {
                            var iteemType = new Guid("464F036C-BB86-4454-AC94-D7F65A855859");
                            // Asks the licensing service whether the option named by this GUID is
                            // licensed. A transport exception, a fault or a false result all count
                            // as unlicensed.
                            var result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName,
                                                             "IsOptionLicensed", iteemType);
                            ServerResult r = result;
                            if (r.Exception != null || r.Fault != null || (bool)r.OperationResult == false)
                            {                                
                                Journal.JournalDriverError(JournalLogSystemErrorCodes.VideoServerLogSystemErrorCode,String.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resource.ExacqLicenseCheckFailed,videoserver.Name, videoserver.IPAddress));
                                  // Enabled is set to false on the object and written to the
                                  // database through UpdateObjectToDb. The method then returns
                                  // false before any session processor is created, and an existing
                                  // one stays in the dictionary.
                                  videoserver.Enabled = false;
                                Helper.UpdateObjectToDb(videoserver.ObjectKey,
                                                                new[] { "Enabled" },
                                                                new object[] { videoserver.Enabled });
                                return false;
                            }
                            else
                            {
                HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Valid License for HDVR server {0} (IP: {1}).", videoserver.Name, videoserver.IPAddress));
                            }
                         
                        }
                    }
                    // An existing processor is kept, so repeated successful polls leave exactly
                    // one processor per server ObjectID.
                    if (!_sessionProcessorDict.ContainsKey(videoserver.ObjectID))
                    {
                        _sessionProcessorDict.Add(videoserver.ObjectID, new HDVRSessionProcessor(this, videoserver));
                    }

                    // SetCommRestore has an empty body.
                    SetCommRestore(videoserver);
                    HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "HDVR video server {0} is in online state.", videoserver.IPAddress));

                    return true;
                }
                catch (Exception e)
                {
                    // Failure path: trace the error, close and remove any processor for this
                    // server, then report offline. The nested try catches errors from this
                    // cleanup, such as a Close that throws, and still returns false.
                    try
                    {

                        HDVRServerComponentTrace.WriteLine(e, System.Diagnostics.TraceLevel.Error);

                        HDVRServerComponentTrace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "HDVR video server {0} is in offline state.", videoserver.IPAddress));
                        
                        if (_sessionProcessorDict.ContainsKey(videoserver.ObjectID))
                        {
                            _sessionProcessorDict[videoserver.ObjectID].Close();

                            _sessionProcessorDict.Remove(videoserver.ObjectID);
                        }
                        SetCommLoss(videoserver);

                        return false;
                    }
                    catch (Exception e0)
                    {

                        HDVRServerComponentTrace.WriteLine(e0, System.Diagnostics.TraceLevel.Error);
                        
                        return false;
                    }
                }
            }

        }


        private static void SetCommRestore(HDVRVideoServer videoserver)
        {
        }

        private static void SetCommLoss(HDVRVideoServer videoserver)
        {
        }

        /// <summary>
        /// Handles three tag types and ignores all others. For video-loss status, 1 means video is
        /// present. For device mode, 1 means valid. For motion, 1 means an alarm started, and any
        /// other value means it ended.
        /// </summary>
        internal void AlarmMessageReceived(HDVRVideoServer server, HDVRVideoCamera camera, TagParamType tagParamType, int value, PayloadType payload, uint length)
        {
            switch (tagParamType)
            {
                case TagParamType.DeviceStatus_VideoLossStatusType:
                    // Example: value 1 gives isLoss false, while 0 or 2 gives isLoss true.
                    bool isLoss = value != 1;
                    this.VideoLoss(camera,isLoss, payload);
                    break;
                case TagParamType.DeviceModeType:
                    // A value of 1 means the camera's mode is valid, so the camera is lost
                    // otherwise.
                    bool isValid = (value == 1);
                    this.VideoLoss(camera,!isValid, payload);
                    break;
                case TagParamType.DeviceMotionAlarm:
                    // A null camera skips both the state change and the persist. A journal entry
                    // is written only when the payload is under five minutes old and the camera
                    // has an active trigger for videocameraalarm = 2.
                    if (camera != null)
                    {
                        if (value == 1)
                        {
                            camera.VideoCameraAlarm = VideoCameraAlarm.MotionInProgress;
                            if (this.NeedJournalAlarm(payload.UtcDateTime))
                            {
                                if (IsCameraTriggerConfiged(camera, "videocameraalarm", "2"))
                                {
                                    this.WriteToCameraJournalLog(camera, JournalLogNetVideoActivityCode.MOTIONALARMDETECT, "");
                                }
                            }
                        }
                        else
                        {
                            camera.VideoCameraAlarm = VideoCameraAlarm.IdentifyMotion;
                            if (this.NeedJournalAlarm(payload.UtcDateTime))
                            {
                                if (IsCameraTriggerConfiged(camera, "videocameraalarm", "2"))
                                {
                                    this.WriteToCameraJournalLog(camera, JournalLogNetVideoActivityCode.MOTIONALARMRESTORE, "");
                                }
                            }
                        }
                        // The camera is persisted after every motion message, whether or not a
                        // journal entry was written.
                        Helper.PersistObject(camera);
                    }

                    break;
            }
        }

        /// <summary>
        /// Scans the camera's container for ActionItems. The first one whose PropertyName and
        /// PropertyValue match, ignoring case, decides the result: true if its schedule exists and
        /// is Active, false otherwise, and no later item is checked. With no match, the result is
        /// false. The schedule lookup runs for every ActionItem, matching or not.
        /// </summary>
        private static bool IsCameraTriggerConfiged(VideoCamera camera, string alarmPropertyName, string alarmPropertyValue)
        {
            bool isCameraTriggerConfiged = false;
            for (int i = 0; i < camera.Container.Count; i++)
            {
                var actionItem = camera.Container[i] as ActionItem;
                if (actionItem != null)
                {
                    var scheduleItem = ClientServerConnection.Instance.FindObject(typeof(ScheduleItem), "ObjectID = ?", actionItem.ScheduleID, false) as ScheduleItem;
                    if ((actionItem.PropertyName.ToLower() == alarmPropertyName.ToLower()) && (actionItem.PropertyValue.ToLower() == alarmPropertyValue.ToLower()))
                    {
                        // Here need check the schedule status
                        if (scheduleItem != null && scheduleItem.Active)
                        {
                            isCameraTriggerConfiged = true;
                            break;
                        }

                        isCameraTriggerConfiged = false;
                        break;
                    }
                }
            }
            return isCameraTriggerConfiged;
        }

        /// <summary>
        /// Jouranl in latest 5 minutes
        /// </summary>
        /// <param name="payloadDateTime"></param>
        /// <returns></returns>
        private bool NeedJournalAlarm(DateTime payloadDateTime)
        {
            // Example: with UtcNow at 12:10:00, a payload stamped 12:05:01 counts, while one at
            // 12:05:00 or earlier does not.
            return payloadDateTime > DateTime.UtcNow.AddMinutes(-5);
        }

         /// <summary>
         /// Sets Videoloss from isLoss and persists the camera. A loss journals
         /// CAMERA_VIDEOLOSS_BEGIN and a restore journals CAMERA_VIDEOLOSS_END, in each case only
         /// when the payload is recent. A null camera leaves everything untouched.
         /// </summary>
         private void VideoLoss(HDVRVideoCamera camera, bool isLoss, PayloadType payload)
         {
             if (camera != null)
             {

                 if (isLoss)
                 {
                     camera.Videoloss = true;
                     if (NeedJournalAlarm(payload.UtcDateTime))
                     {
                         // A matching videoloss trigger with value true or with value false allows
                         // journaling, and this holds for both loss and restore.
                         if (IsCameraTriggerConfiged(camera, "videoloss", "true") ||
                             IsCameraTriggerConfiged(camera, "videoloss", "false"))
                         {
                             HDVRServerComponentTrace.WriteLine(string.Format("[begin] CameraVideolossBegin camera number is :{0}", camera.Number), System.Diagnostics.TraceLevel.Info);
                             this.WriteToCameraJournalLog(camera, JournalLogNetVideoActivityCode.CAMERA_VIDEOLOSS_BEGIN, "");
                             HDVRServerComponentTrace.WriteLine(string.Format("[end] CameraVideolossEnd camera number is :{0}", camera.Number), System.Diagnostics.TraceLevel.Info);
                         }

                     }
                 }
                 else
                 {
                     camera.Videoloss = false;
                     if (NeedJournalAlarm(payload.UtcDateTime))
                     {
                         if (IsCameraTriggerConfiged(camera, "videoloss", "true") ||
                             IsCameraTriggerConfiged(camera, "videoloss", "false"))
                         {
                             HDVRServerComponentTrace.WriteLine(string.Format("[begin] CameraVideolossBegin camera number is :{0}", camera.Number), System.Diagnostics.TraceLevel.Info);
                             this.WriteToCameraJournalLog(camera, JournalLogNetVideoActivityCode.CAMERA_VIDEOLOSS_END, "");
                             HDVRServerComponentTrace.WriteLine(string.Format("[end] CameraVideolossEnd camera number is :{0}", camera.Number), System.Diagnostics.TraceLevel.Info);
                         }
                     }
                 }                 
                 // The camera is persisted on every call that has a camera, even when no journal
                 // entry was written.
                 Helper.PersistObject(camera);

             }
         }
    }
}
