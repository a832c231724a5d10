// Stand-in for the host framework: the host's video object classes (recorder, camera, dry
// contact) that the suite's HDVR objects derive from, with the properties the callers read and
// override. Stored on DataServiceObject like every other object.
using System;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;

namespace SoftwareHouse.CrossFire.Common.VideoObjectDefinitions
{
    /// <summary>A video server (recorder) as its children see it.</summary>
    public partial interface IVideoServer
    {
        int ObjectID { get; }
    }

    public enum VideoProtocolType
    {
        Unknown = 0,
        HDVR = 1
    }

    public enum ServerAlarmType
    {
        None = 0
    }
}

namespace SoftwareHouse.NextGen.Common.SecurityObjects
{
    /// <summary>A camera as the security objects name it (base of the video cameras).</summary>
    public partial class VideoCamera : DataServiceObject
    {
    }
}

namespace SoftwareHouse.CrossFire.Common.VideoObjects
{
    /// <summary>Kinds of camera, in this order (Analogue lowest, IP highest).</summary>
    public enum CameraTypes
    {
        Analogue = 0,
        IP = 1,
        VideoCamera = Analogue,
        SpeedDome = IP,
        PTZ = 2,
        Fixed = 3,
        SingleCamera = 4
    }

    public enum VideoCameraAlarm
    {
        None = 0,
        MotionInProgress = 1,
        IdentifyMotion = 2
    }

    internal static class Stored
    {
        public static int Int(DataServiceObject o, string name, int unset = 0) { object v = o[name]; return v == null ? unset : Convert.ToInt32(v); }

        public static bool Bool(DataServiceObject o, string name) { object v = o[name]; return v != null && Convert.ToBoolean(v); }
    }

    /// <summary>A video server (recorder).</summary>
    public partial class VideoServer : DataServiceObject, IVideoServer
    {
        public virtual bool Commloss { get { return Stored.Bool(this, "Commloss"); } set { this["Commloss"] = value; } }

        public virtual bool CommRestore { get { return Stored.Bool(this, "CommRestore"); } set { this["CommRestore"] = value; } }

        public virtual string IPAddress { get { return this["IPAddress"] as string ?? ""; } set { this["IPAddress"] = value; } }

        public virtual int AlarmRecordRate { get { return Stored.Int(this, "AlarmRecordRate"); } set { this["AlarmRecordRate"] = value; } }

        public virtual ServerAlarmType AlarmType { get { return (ServerAlarmType)Stored.Int(this, "AlarmType"); } set { this["AlarmType"] = (int)value; } }

        public virtual int CodecType { get { return Stored.Int(this, "CodecType"); } set { this["CodecType"] = value; } }

        public virtual bool TimeSync { get { return Stored.Bool(this, "TimeSync"); } set { this["TimeSync"] = value; } }

        public virtual int TimeSyncAt { get { return Stored.Int(this, "TimeSyncAt"); } set { this["TimeSyncAt"] = value; } }

        public virtual int TimeZoneID { get { return Stored.Int(this, "TimeZoneID"); } set { this["TimeZoneID"] = value; } }

        public virtual ObjectKey TimeZoneKey
        {
            get { return new ObjectKey(typeof(SoftwareHouse.CrossFire.Common.Objects.TimeZone), TimeZoneID); }
            set { if (value != null && value.Values != null) TimeZoneID = Convert.ToInt32(value.Values[0]); }
        }

        public virtual int PartitionID { get { return Stored.Int(this, "PartitionID"); } set { this["PartitionID"] = value; } }

        public virtual VideoProtocolType VideoProtocolEnum { get { return (VideoProtocolType)Stored.Int(this, "VideoProtocol"); } set { this["VideoProtocol"] = (int)value; } }

        public virtual string UserID { get { return this["UserID"] as string ?? ""; } set { this["UserID"] = value; } }

        /// <summary>The recorder password (kept as given in the stand-in).</summary>
        public virtual string DecodedPassword { get { return this["Password"] as string ?? ""; } set { this["Password"] = value; } }

        public virtual int LivePort { get { return Stored.Int(this, "LivePort"); } set { this["LivePort"] = value; } }

        public virtual int RemotePort { get { return Stored.Int(this, "RemotePort"); } set { this["RemotePort"] = value; } }
    }

    /// <summary>A camera of a video server.</summary>
    public partial class VideoCamera : SoftwareHouse.NextGen.Common.SecurityObjects.VideoCamera
    {
        /// <summary>Highest camera number a server may have (set by the subclass).</summary>
        protected int totalCameras;

        public virtual int ServerID { get { return Stored.Int(this, "ServerID"); } set { this["ServerID"] = value; } }

        public virtual string IPAddress { get { return this["IPAddress"] as string ?? ""; } set { this["IPAddress"] = value; } }

        public virtual int PartitionID { get { return Stored.Int(this, "PartitionID"); } set { this["PartitionID"] = value; } }

        public virtual int Number { get { return Stored.Int(this, "Number"); } set { this["Number"] = value; } }

        public virtual CameraTypes CameraType { get { return (CameraTypes)Stored.Int(this, "CameraType"); } set { this["CameraType"] = (int)value; } }

        public virtual int CurrentPreset { get { return Stored.Int(this, "CurrentPreset"); } set { this["CurrentPreset"] = value; } }

        public virtual VideoCameraAlarm VideoCameraAlarm { get { return (VideoCameraAlarm)Stored.Int(this, "VideoCameraAlarm"); } set { this["VideoCameraAlarm"] = (int)value; } }

        public virtual bool Advanced { get { return Stored.Bool(this, "Advanced"); } set { this["Advanced"] = value; } }

        public virtual bool Alarmin { get { return Stored.Bool(this, "Alarmin"); } set { this["Alarmin"] = value; } }

        public virtual bool Light { get { return Stored.Bool(this, "Light"); } set { this["Light"] = value; } }

        public virtual bool Museum { get { return Stored.Bool(this, "Museum"); } set { this["Museum"] = value; } }

        public virtual bool Motion { get { return Stored.Bool(this, "Motion"); } set { this["Motion"] = value; } }

        public virtual bool Videoloss { get { return Stored.Bool(this, "Videoloss"); } set { this["Videoloss"] = value; } }

        public virtual bool Perimeter { get { return Stored.Bool(this, "Perimeter"); } set { this["Perimeter"] = value; } }

        public virtual bool Override { get { return Stored.Bool(this, "Override"); } set { this["Override"] = value; } }

        public virtual bool FullScreen { get { return Stored.Bool(this, "FullScreen"); } set { this["FullScreen"] = value; } }
    }

    /// <summary>A dry contact (alarm input) of a video server.</summary>
    public partial class DryContact : DataServiceObject
    {
        public virtual bool InputAlarm { get { return Stored.Bool(this, "InputAlarm"); } set { this["InputAlarm"] = value; } }

        public virtual string IPAddress { get { return this["IPAddress"] as string ?? ""; } set { this["IPAddress"] = value; } }

        public virtual int ServerID { get { return Stored.Int(this, "ServerID"); } set { this["ServerID"] = value; } }
    }
}
