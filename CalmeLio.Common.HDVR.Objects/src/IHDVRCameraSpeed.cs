/*
 * Declares the data contract for per-camera speed settings: a GUID, the owning ServerID and
 * CameraID, and separate PTZ and zoom speed values.
 */
namespace CalmeLio.Common.HDVR.Objects
{
	using System;
	using SoftwareHouse.CrossFire.Common.DataServiceLayer;
	using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

	public interface IHDVRCameraSpeed : IObject, IDataServiceObject
	{
		Guid GUID
		{
			get;
			set;
		}

		int ServerID
		{
			get;
			set;
		}

		int CameraID
		{
			get;
			set;
		}

		int PTZSpeed
		{
			get;
			set;
		}

		int ZoomSpeed
		{
			get;
			set;
		}
	}
}
