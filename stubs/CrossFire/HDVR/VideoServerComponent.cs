// Stand-in for the host framework: the video server-component framework the HDVR driver plugs into
// (VideoServerComponent, VideoObjectProcessor), the camera journal, the camera's action items, and the error
// logger's trace-level event. The processor polls the enabled recorders of its type, remembers
// whether each answered, hands a camera's preset change and the record action to the driver, and
// journals camera activity with the host's video activity format. (ScheduleItem: PelnoLix/SecurityObjects.cs.)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.VideoObjects;

namespace SoftwareHouse.CrossFire.Server.VideoServerComponent
{
    /// <summary>A video driver component: Connect starts its processor, Shutdown stops it.</summary>
    public abstract partial class VideoServerComponent : ServerComponent
    {
        /// <summary>The processor the component runs (set by the driver before Connect).</summary>
        public VideoObjectProcessor VideoPorcessor { get; set; }

        public override void Connect()
        {
            VideoPorcessor.Start();
        }

        public override void Shutdown()
        {
            if (VideoPorcessor != null)
                VideoPorcessor.Shutdown();
        }

        public override bool Heartbeat()
        {
            return VideoPorcessor != null && VideoPorcessor.Running;
        }

        public virtual bool SupportMultipleInstance { get { return true; } }
    }

    /// <summary>
    /// Drives one kind of video server: polls every enabled server of the server type (DoServerPoll;
    /// the answer is its online state), calls DoCameraPreset when a camera's CurrentPreset is changed
    /// and DoCameraRecord when the host's record action runs (RecordCamera).
    /// </summary>
    public abstract partial class VideoObjectProcessor
    {
        private readonly Type _serverType;
        private readonly Type _cameraType;
        private readonly Dictionary<int, bool> _online = new Dictionary<int, bool>();
        private readonly object _pollLock = new object();
        private Timer _pollTimer;

        /// <summary>Time between two polls of the servers.</summary>
        public static TimeSpan PollInterval = TimeSpan.FromSeconds(10);

        protected VideoObjectProcessor(Type serverType, Type cameraType)
        {
            _serverType = serverType;
            _cameraType = cameraType;
        }

        public bool Running { get { return _pollTimer != null; } }

        public virtual void Start()
        {
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { _cameraType.FullName }, CameraChanged, NotificationReturn.ObjectFullyPopulated);
            _pollTimer = new Timer(state => PollServers(), null, TimeSpan.Zero, PollInterval);
        }

        public virtual void Shutdown()
        {
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), CameraChanged);
            if (_pollTimer != null)
            {
                _pollTimer.Dispose();
                _pollTimer = null;
            }
        }

        /// <summary>Polls each enabled server once (a poll still running is not overlapped).</summary>
        public void PollServers()
        {
            if (!Monitor.TryEnter(_pollLock))
                return;
            try
            {
                foreach (VideoServer server in ClientServerConnection.Instance.FindCollection(_serverType, "Enabled = ?", true).OfType<VideoServer>().ToList())
                {
                    bool online = DoServerPoll(server);
                    lock (_online)
                        _online[server.ObjectID] = online;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Video server poll failed: " + e);
            }
            finally
            {
                Monitor.Exit(_pollLock);
            }
        }

        /// <summary>The answer of the server's last poll (false when never polled).</summary>
        public bool IsOnline(int serverId)
        {
            bool online;
            lock (_online)
                return _online.TryGetValue(serverId, out online) && online;
        }

        /// <summary>The host's record action on a camera: recording from preAlarmTime seconds before
        /// to postAlarmTime seconds after now.</summary>
        public void RecordCamera(VideoCamera camera, int postAlarmTime, int preAlarmTime)
        {
            DoCameraRecord(camera, ServerOf(camera), postAlarmTime, preAlarmTime);
        }

        private void CameraChanged(object sender, EventArgs e)
        {
            var camera = sender as VideoCamera;
            var args = e as ObjectChangedEventArgs;
            if (camera != null && args != null && args.ChangedProperties.Any(p => p.Property == "CurrentPreset"))
                DoCameraPreset(ServerOf(camera), camera);
        }

        private VideoServer ServerOf(VideoCamera camera)
        {
            return ClientServerConnection.Instance.FindObject(_serverType, "ObjectID = ?", camera.ServerID) as VideoServer;
        }

        protected virtual bool DoServerPoll(VideoServer server) { return false; }

        protected virtual void DoCameraRecord(VideoCamera camera, VideoServer server, int postAlarmTime, int preAlarmTime) { }

        protected virtual void DoCameraPreset(VideoServer server, VideoCamera camera) { }

        protected virtual void DoCameraPattern(VideoServer server, VideoCamera camera) { }

        protected virtual void DoServerTimeSync(VideoServer server) { }

        /// <summary>Journals the activity against the camera (video activity format).</summary>
        protected void WriteToCameraJournalLog(VideoCamera camera, JournalLogNetVideoActivityCode code, string text)
        {
            var journaling = new Journaling(typeof(NetVideoActivity));
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.MessageDateTime = DateTime.Now;
            journaling.PrimaryObjectKey = camera.ObjectKey;
            journaling.PrimaryObjectName = camera.Name;
            journaling.PrimaryObjectType = camera.GetType().FullName;
            journaling.PartitionID = camera.PartitionID;
            journaling.AddMessageItem("Text", text);
            journaling.SetMessageCode("ActivityCode", code.ToString(), CameraActivityFormat.Id);
            journaling.Send();
        }
    }
}

namespace SoftwareHouse.CrossFire.Common.LogMessageFormats
{
    public enum JournalLogNetVideoActivityCode
    {
        MOTIONALARMDETECT,
        MOTIONALARMRESTORE,
        CAMERA_VIDEOLOSS_BEGIN,
        CAMERA_VIDEOLOSS_END
    }

    /// <summary>The host's video activity journal type.</summary>
    public partial class NetVideoActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType { get { return typeof(NetVideoActivityFormat); } }
    }

    public abstract partial class NetVideoActivityFormat : LogMessageFormat
    {
    }

    /// <summary>Camera activity: {0} camera name, {1} activity code, {2} text.</summary>
    public partial class CameraActivityFormat : NetVideoActivityFormat
    {
        public const int Id = 1;

        public override int MessageId { get { return Id; } }

        public override string DefaultFormatString { get { return "Video camera '{0}': {1} {2}"; } }

        public override FormatTagData[] MessageItemTags
        {
            get { return new[] { new FormatTagData("PrimaryObjectName"), new FormatTagData("ActivityCode"), new FormatTagData("Text") }; }
        }
    }
}

namespace SoftwareHouse.CrossFire.Common.VideoObjects
{
    using SoftwareHouse.CrossFire.Common.Objects;

    public partial class VideoCamera
    {
        /// <summary>Loads the camera's action items (SourceID = the camera) into Container.</summary>
        protected override void Initialize(bool loadContainer)
        {
            if (!loadContainer || ObjectKey == null)
                return;
            foreach (ActionItem item in ClientServerConnection.Instance.FindCollection(typeof(ActionItem), "SourceID = ?", ObjectID).OfType<ActionItem>().ToList())
                Container.Add(item);
        }
    }
}

namespace SoftwareHouse.CrossFire.Common.Core
{
    /// <summary>The host's error logger also tells its owner when an operator changes a trace level.</summary>
    public partial class ErrorLogger : IDisposable
    {
        public delegate void TraceLevelUpdatedEventHandler(string assemblyName, string switchName, int level);

        public event TraceLevelUpdatedEventHandler TraceLevelUpdatedEvent;

        /// <summary>listenForTraceLevels: raise TraceLevelUpdatedEvent on trace-level changes.</summary>
        public ErrorLogger(bool listenForTraceLevels)
            : this(AppDomain.CurrentDomain.FriendlyName)
        {
        }

        public void Dispose()
        {
            TraceLevelUpdatedEvent = null;
        }
    }
}
