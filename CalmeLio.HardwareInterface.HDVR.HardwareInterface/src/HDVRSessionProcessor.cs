/*
 * Keeps one session per HDVR server for two jobs: driving recordings through named soft triggers,
 * and passing messages from a callback connection to the video object processor. BeginRecord finds
 * or creates a trigger named after the camera and its pre- and post-event times, links it to the
 * camera, sets it to 1, and stores its end time in _recordingDict, keyed by trigger id. A
 * one-second timer resets each expired trigger to 0 and drops it from the dictionary, then sets
 * every remaining trigger to 1 again on _commandForDoRecording. A thread-pool loop polls the
 * callback connection once a second and rebuilds it when its socket reads -1. Both connections are
 * rebuilt after failures until Close sets _needClose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalmeLio.Common.HDVR;
using System.Threading;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using CalmeLio.Common.HDVR.Objects;
using CalmeLio.Common.HDVR.Common;

namespace CalmeLio.HardwareInterface.HDVR.HardwareInterface
{
    /// <summary>
    /// Value kept for each soft trigger in _recordingDict: the camera it records and the local time
    /// after which the timer resets the trigger.
    /// </summary>
    class DoRecordArgument
    {
        public uint CameraId { get; set; }

        public DateTime EndTime { get; set; }
    }


    /// <summary>
    /// The constructor starts the timer and the select loop right away, so Close must be called to
    /// stop both and release the two connections.
    /// </summary>
    class HDVRSessionProcessor
    {
        private HDVRVideoObjectProcessor _serverProcessor;
        private HDVRVideoServer _server;

        /// <summary>
        /// Set only by Close. It ends the select loop and stops both ReCreate methods from opening
        /// new connections.
        /// </summary>
        private bool _needClose = false;
        /// <summary>
        /// Long-lived connection whose MessageReceived events go to
        /// _commandForCallback_MessageReceived. ReCreateCommandForCallback replaces the instance
        /// and subscribes the handler again on the new one.
        /// </summary>
        public Command _commandForCallback;
        /// <summary>
        /// Connection the timer uses to set tracked triggers to 1 on each tick. It is replaced when
        /// its socket reads -1 or when a timer pass throws.
        /// </summary>
        public Command _commandForDoRecording;

        private Timer _timerSetDoRecordingTriggers;

        /// <summary>
        /// Key:SoftTriggerId, value:DoRecordArgument 
        /// </summary>
        Dictionary<int, DoRecordArgument> _recordingDict = new Dictionary<int, DoRecordArgument>();

        public HDVRSessionProcessor(HDVRVideoObjectProcessor serverProcessor, HDVRVideoServer server)
        {
            _serverProcessor = serverProcessor;
            _server = server;
            _commandForDoRecording = CreateCommand(server);
            _commandForCallback = CreateCommand(server);
            _commandForCallback.MessageReceived += new EventHandler<MessageReceivedEventArgs>(_commandForCallback_MessageReceived);

            // The first tick comes after one second and then every second, on pool threads. The
            // lock on _recordingDict keeps tick work and BeginRecord from touching the dictionary
            // at the same time.
            _timerSetDoRecordingTriggers = new Timer(SetDoRecordingTriggersCallback, null, 1000, 1000);

            // The select loop runs on a pool thread until Close, so the constructor returns
            // without waiting.
            ThreadPool.QueueUserWorkItem(StartCeaselesslySelect);
        }

        private void SetDoRecordingTriggersCallback(object ob)
        {
            try
            {
                lock (_recordingDict)
                {
                    // Keys are copied to an array first, so entries can be removed while the loop
                    // runs.
                    var keys = _recordingDict.Keys.ToArray();
                    foreach (var key in keys)
                    {
                        // Example: BeginRecord at 10:00:00 with postAlarmTime 30 stores EndTime
                        // 10:00:30, and the first tick after that resets and removes the trigger.
                        if (_recordingDict[key].EndTime < DateTime.Now)
                        {
                            var cameraId = _recordingDict[key].CameraId;
                            HDVRServerComponentTrace.WriteLine("[begin] DoEndCameraRecordInTimer camera ID:" + cameraId);
                            if (key >= 0)
                            {
                                if (_recordingDict.ContainsKey(key))
                                {
                                    _recordingDict.Remove(key);
                                    HDVRServerComponentTrace.WriteLine(string.Format("Remove SoftTrigger from list. softTriggerId={0}. totalCount={1}", key, _recordingDict.Count));
                                }
                                // The reset goes over a short-lived connection, which the using
                                // block disposes right after the call.
                                using (var command = CreateCommand(_server))
                                {
                                    command.SetSoftTrigger(key, 0);
                                }
                                HDVRServerComponentTrace.WriteLine(string.Format("ReSetSoftTrigger softTriggerId={0}", key));
                            }
                            HDVRServerComponentTrace.WriteLine("[end] DoEndCameraRecordInTimer camera ID:" + cameraId);
                        }
                    }

                    // The socket is checked after the expiry pass, so the loop below sets triggers
                    // on a live connection.
                    if (_commandForDoRecording.GetSocket() == -1)
                    {
                        HDVRServerComponentTrace.WriteLine(string.Format("ReCreate evAPI command because _commandForDoRecording.GetSocket() == -1 on hdvr:{0}", _server.IPAddress));
                        ReCreateCommandForDoRecording();
                    }

                    // Only triggers still listed are set, so each tracked trigger is set to 1 once
                    // a second until its end time passes.
                    foreach (var item in _recordingDict)
                    {
                        var key = item.Key;
                        HDVRServerComponentTrace.WriteLine(string.Format("SetSoftTrigger in timer softTriggerId={0}", key));
                        _commandForDoRecording.SetSoftTrigger(key, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the pass, including one from an expiry reset, leads to a rebuild
                // of the recording connection. Entries still in the dictionary are tried again on
                // the next tick.
                HDVRServerComponentTrace.WriteLine(ex, System.Diagnostics.TraceLevel.Error);
                ReCreateCommandForDoRecording();
            }
        }

        /// <summary>
        /// Disposes the current recording connection and creates a new one. The finally still
        /// creates the replacement when Dispose throws. A failure to create is only logged.
        /// </summary>
        private void ReCreateCommandForDoRecording()
        {
            // A closed session opens no connection again (a timer pass may still run after Close).
            if (_needClose)
                return;
            try
            {
                try
                {
                    _commandForDoRecording.Dispose();
                }
                finally
                {
                    _commandForDoRecording = CreateCommand(_server);
                }
            }
            catch (Exception ex)
            {
                HDVRServerComponentTrace.WriteLine(ex, System.Diagnostics.TraceLevel.Error);
            }
        }

        /// <summary>
        /// Starts a recording on cameraId through a soft trigger, using the caller's command to
        /// create, link and set it. preAlarmTime is capped at 100 and the post-event time sent to
        /// the device is fixed at 5 seconds. postAlarmTime only sets how long the timer keeps the
        /// trigger tracked. Example: camera 3, preAlarmTime 150 and postAlarmTime 20 give a name
        /// built from 3, 100 and 5, and an end time 20 seconds from now.
        /// </summary>
        public void BeginRecord(uint cameraId, int preAlarmTime, int postAlarmTime, Command command)
        {
            const int PostEventTimeSeconds = 5;

            if (preAlarmTime > 100)
            {
                preAlarmTime = 100;
            }
            string triggerName = CreateTriggerName(cameraId, preAlarmTime, PostEventTimeSeconds);
            // A trigger that already has this name is reused as is. Only a newly created trigger
            // is linked to the camera here.
            int softTriggerId = GetSoftTriggerId(command, triggerName);

            if (softTriggerId < 0)
            {
                command.CreateSoftTrigger(triggerName);
                HDVRServerComponentTrace.WriteLine(string.Format("CreateSoftTrigger triggerName={0}", triggerName));
                // Up to three attempts to find the new trigger and link it. Each lookup runs on a
                // fresh connection, and a lookup that finds nothing waits one second before the
                // next attempt.
                for (int i = 0; i < 3; i++)
                {
                    using (var lookupCommand = CreateCommand(_server))
                    {
                        softTriggerId = GetSoftTriggerId(lookupCommand, triggerName);
                    }
                    HDVRServerComponentTrace.WriteLine(string.Format("GetSoftTriggerId by Name softTriggerId={0}", softTriggerId));
                    if (softTriggerId >= 0)
                    {
                        try
                        {
                            command.LinkRecording(softTriggerId, cameraId, preAlarmTime, PostEventTimeSeconds, 1);
                            HDVRServerComponentTrace.WriteLine(string.Format("LinkRecording softTriggerId={0}, cameraId={1}", softTriggerId, cameraId));
                        }
                        catch (Exception ex)
                        {
                            // A trigger that cannot be linked is deleted and, while attempts
                            // remain, created again for the next attempt.
                            command.DeleteSoftTrigger(softTriggerId);
                            HDVRServerComponentTrace.WriteLine(string.Format("DeleteSoftTrigger softTriggerId={0}", softTriggerId));
                            HDVRServerComponentTrace.WriteLine(ex, System.Diagnostics.TraceLevel.Error);
                            // Going back to -1 keeps the deleted trigger out of the set step if
                            // this was the last attempt.
                            softTriggerId = -1;
                            if (i < 2)
                            {
                                command.CreateSoftTrigger(triggerName);
                                HDVRServerComponentTrace.WriteLine(string.Format("CreateSoftTrigger triggerName={0}", triggerName));
                            }
                            continue;
                        }
                        // The link succeeded, so softTriggerId keeps the found id and the attempts
                        // stop.
                        break;
                    }
                    else
                    {
                        HDVRServerComponentTrace.WriteLine(string.Format("Error get new created softTrigger triggerName={0}", triggerName), System.Diagnostics.TraceLevel.Error);
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }

            //Set soft trigger high
            if (softTriggerId >= 0)
            {
                // If all three attempts fail, softTriggerId is still negative and nothing is set
                // or tracked.
                command.SetSoftTrigger(softTriggerId, 1);
                HDVRServerComponentTrace.WriteLine(string.Format("SetSoftTrigger softTriggerId={0}", softTriggerId));
                lock (_recordingDict)
                {
                    // A trigger that is already tracked keeps its first end time, so calling again
                    // for the same name does not extend the recording.
                    if (!_recordingDict.ContainsKey(softTriggerId))
                    {
                        var arg = new DoRecordArgument();
                        arg.CameraId = cameraId;
                        arg.EndTime = DateTime.Now.AddSeconds(postAlarmTime);
                        _recordingDict.Add(softTriggerId, arg);
                        HDVRServerComponentTrace.WriteLine(string.Format("Add SoftTrigger to list. softTriggerId={0}. totalCount={1}", softTriggerId, _recordingDict.Count));
                    }
                }
            }
        }

        /// <summary>
        /// The name is set by camera, pre-event time and post-event time, and GetSoftTriggerId
        /// matches on it exactly.
        /// </summary>
        private string CreateTriggerName(uint cameraId, int preAlarmTime, int postAlarmTime)
        {
            return "CC9000DoRecording_" + cameraId + "_" + preAlarmTime + "_" + postAlarmTime;
        }

        public void EndRecord(uint cameraIndex, Command command)
        {
        }

        /// <summary>
        /// Walks the device's trigger list by index, reading each id and then its name. It returns
        /// the id of the first exact match, or -1 when none matches, including when the list is
        /// empty.
        /// </summary>
        private int GetSoftTriggerId(Command command, string triggerName)
        {
            uint triggerCount = command.NumSoftTriggers();
            int matchingId = -1;
            for (uint i = 0; i < triggerCount; i++)
            {
                int id = command.GetSoftTriggerId(i);
                string name = command.GetSoftTriggerName((uint)id);

                if (name == triggerName)
                {
                    matchingId = id;
                    break;
                }
            }
            return matchingId;
        }

        /// <summary>
        /// Stops the loop and timer and releases both connections; the loop exits after its
        /// current pass.
        /// </summary>
        public void Close()
        {
            HDVRServerComponentTrace.WriteLine("HDVRSessionProcessor Close on hdvr:" + _server.IPAddress);
            // Set first, so that the ReCreate methods, which check the flag, open no new
            // connection while Close disposes the old ones.
            _needClose = true;

            _timerSetDoRecordingTriggers.Dispose();

            _commandForDoRecording.Dispose();
            _commandForCallback.Dispose();
        }

        /// <summary>
        /// Opens a connection with the server's IP address, its live port cast to short, its user
        /// ID and its decoded password.
        /// </summary>
        private static Command CreateCommand(VideoServer server)
        {
            string password = server.DecodedPassword;
            return new Command(server.IPAddress, (short)server.LivePort, server.UserID, password);
        }

        /// <summary>
        /// Each pass sleeps one second, rebuilds the callback connection if its socket reads -1,
        /// then calls Select on it. Exceptions are logged and followed by a rebuild, so the loop
        /// exits only when a pass starts with _needClose set.
        /// </summary>
        private void StartCeaselesslySelect(object ob)
        {
            while (!_needClose)
            {
                try
                {
                    Thread.Sleep(1000);

                    HDVRServerComponentTrace.WriteLine(string.Format("[begin] StartCeaselesslySelect on hdvr:{0}", _server.IPAddress), System.Diagnostics.TraceLevel.Verbose);

                    if (_commandForCallback.GetSocket() == -1)
                    {
                        HDVRServerComponentTrace.WriteLine(string.Format("ReCreate evAPI command because _commandForCallback.GetSocket() == -1 on hdvr:{0}", _server.IPAddress));
                        ReCreateCommandForCallback();
                    }

                    _commandForCallback.Select();

                    HDVRServerComponentTrace.WriteLine(string.Format("[end] StartCeaselesslySelect on hdvr:{0}", _server.IPAddress), System.Diagnostics.TraceLevel.Verbose);
                }
                catch (Exception ex)
                {
                    HDVRServerComponentTrace.WriteLine(ex, System.Diagnostics.TraceLevel.Error);
                    ReCreateCommandForCallback();
                }
            }
            HDVRServerComponentTrace.WriteLine(string.Format("StartCeaselesslySelect end hdvr:{0}", _server.IPAddress));
        }

        /// <summary>
        /// Works like ReCreateCommandForDoRecording, and also attaches the message handler to the
        /// new instance, because handlers are subscribed per instance.
        /// </summary>
        private void ReCreateCommandForCallback()
        {
            // A closed session opens no connection again: the loop finds the closed command's
            // socket at -1 when Close ran during its sleep.
            if (_needClose)
                return;
            try
            {
                try
                {
                    _commandForCallback.Dispose();
                }
                finally
                {
                    _commandForCallback = CreateCommand(_server);
                    _commandForCallback.MessageReceived += new EventHandler<MessageReceivedEventArgs>(_commandForCallback_MessageReceived);
                }
            }
            catch (Exception ex)
            {
                HDVRServerComponentTrace.WriteLine(ex, System.Diagnostics.TraceLevel.Error);
            }
        }

        /// <summary>
        /// For types other than PARAM_HIGEN_NI, a message with a payload is logged only when its
        /// camera is above 0, and one without a payload is always logged. Every message is then
        /// passed to the processor with the camera it resolves to, which may be null. Exceptions
        /// are logged and not rethrown.
        /// </summary>
        void _commandForCallback_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            try
            {
                TagParamType paramType = (TagParamType)e.Param;
                if (paramType != TagParamType.PARAM_HIGEN_NI)
                {
                    if (_commandForCallback != null && e.Payload != null)
                    {
                        if (e.Payload.camera > 0)
                        {
                            HDVRServerComponentTrace.WriteLine(paramType + " " + e.Value + "\n" + "camera id: " + e.Payload.camera + " " + e.Payload + " " + e.Length);
                        }
                    }
                    else
                    {
                        HDVRServerComponentTrace.WriteLine(paramType + " " + e.Value + " " + e.Payload + " " + e.Length);
                    }
                }

                HDVRVideoCamera camera = GetCamera(e.Payload, _commandForCallback);
                _serverProcessor.AlarmMessageReceived(_server, camera, paramType, e.Value, e.Payload, e.Length);
            }
            catch (Exception ex)
            {
                HDVRServerComponentTrace.WriteLine(ex, System.Diagnostics.TraceLevel.Error);
            }
        }

        /// <summary>
        /// Returns null for a missing command or payload, or for a camera number of 0 or less.
        /// Otherwise it looks up the camera by this server's object ID and the payload's camera
        /// number, and the as cast gives null when the result is not an HDVRVideoCamera.
        /// </summary>
        private HDVRVideoCamera GetCamera(PayloadType payload, Command command)
        {
            if (command == null)
            {
                return null;
            }

            if (payload == null)
            {
                return null;
            }

            if (payload.camera <= 0)
            {
                return null;
            }

            return ClientServerConnection.Instance.FindObject(typeof(HDVRVideoCamera), "ServerID=? and number=?", new object[] { _server.ObjectID, payload.camera }) as HDVRVideoCamera;
        }
    }
}
