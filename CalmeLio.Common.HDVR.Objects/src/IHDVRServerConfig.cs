/*
 * Declares the stored HDVR server configuration: a GUID, the ServerID it belongs to, and a Timeout
 * value.
 */
namespace CalmeLio.Common.HDVR.Objects
{
	using System;
	using SoftwareHouse.CrossFire.Common.DataServiceLayer;
	using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

	public interface IHDVRServerConfig : IObject, IDataServiceObject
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

		int Timeout
		{
			get;
			set;
		}
	}
}
