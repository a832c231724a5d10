// Stand-in for the host framework: the video object members only the HDVR client plug-ins (002, 003)
// use: the camera interface the edit and view controls read, the recorder's stored password, the
// video folder at the top of the video tree, the place of recorders, cameras and dry contacts in the
// hardware tree (the folder, then the recorder of their ServerID) and the recorder health states.
// Written from the callers.
using System;
using System.Linq;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using SoftwareHouse.CrossFire.Common.VideoObjects;

namespace SoftwareHouse.CrossFire.Common.VideoObjectDefinitions
{
    /// <summary>A camera as the client controls see it.</summary>
    public partial interface IVideoCamera
    {
        int ObjectID { get; }

        ObjectKey ObjectKey { get; }

        ObjectState State { get; }

        bool Template { get; }

        string Name { get; }

        int ServerID { get; }

        int Number { get; }

        CameraTypes CameraType { get; }
    }
}

namespace SoftwareHouse.CrossFire.Common.VideoObjects
{
    public partial class VideoCamera : IVideoCamera, IHardwareObject
    {
        /// <summary>A camera is stored as no template unless made one (the host's column default).</summary>
        public VideoCamera()
        {
            Template = false;
        }

        /// <summary>A camera sits under the recorder of its ServerID.</summary>
        int IHardwareObject.ParentObjectID { get { return ServerID; } set { ServerID = value; } }

        Type IHardwareObject.ParentObjectType { get { return typeof(VideoServer); } set { } }
    }

    public partial class DryContact : IHardwareObject
    {
        /// <summary>A dry contact sits under the recorder of its ServerID.</summary>
        int IHardwareObject.ParentObjectID { get { return ServerID; } set { ServerID = value; } }

        Type IHardwareObject.ParentObjectType { get { return typeof(VideoServer); } set { } }
    }

    public partial class VideoServer : IHardwareObject
    {
        /// <summary>Every recorder sits in the (one) video folder.</summary>
        int IHardwareObject.ParentObjectID
        {
            get
            {
                var folder = ClientServerConnection.Instance.FindCollection(typeof(VideoFolder), "").FirstOrDefault();
                return folder == null ? 0 : folder.ObjectID;
            }
            set { }
        }

        Type IHardwareObject.ParentObjectType { get { return typeof(VideoFolder); } set { } }

        /// <summary>The recorder password as stored (null when none was ever set); the stand-in
        /// keeps it unencoded, so DecodedPassword reads the same value.</summary>
        public virtual string Password { get { return this["Password"] as string; } set { this["Password"] = value; } }
    }

    /// <summary>The folder that holds the video servers in the hardware tree.</summary>
    public partial class VideoFolder : DataServiceObject
    {
    }
}

namespace SoftwareHouse.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>Monitored health states of a video server (numbering of the stand-in).</summary>
    public enum VideoServerMonitorState
    {
        Normal = 0,
        FailedVolume = 1,
        UnhealthyDisk = 2,
        DiskTemperature = 3
    }
}

namespace SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.VideoServices
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}
