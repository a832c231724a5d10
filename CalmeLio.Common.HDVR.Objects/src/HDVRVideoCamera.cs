/*
 * Video camera type for the HDVR objects that keeps itself in step with the video server it
 * belongs to and removes its dependent speed records. Validate copies the server's ID, address,
 * enabled flag, partition and name onto the camera. It then checks camera type, IP address and
 * server ID: every check runs on insert, but on update a check runs only for a changed property.
 * Delete queues the camera's HDVRCameraSpeed records for deletion in the same container before
 * deleting the camera itself. The property overrides pass straight through to the base class and
 * carry persistence and UI attributes.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace CalmeLio.Common.HDVR.Objects
{
	[ClassDescription(typeof(HDVRVideoCamera), "HDVRVideoCameraDescription")]
	[DataContract(Namespace = "CalmeLio.Common.HDVR.Objects")]
	public class HDVRVideoCamera : VideoCamera
	{
		/// <summary>
		/// Filled from the owning server's Name during Validate.
		/// </summary>
		private string _serverName;

		protected override void Initialize(bool loadContainer)
		{
			// Assigned before base.Initialize runs, so the value is already in place while the
			// base initializes.
			totalCameras = 1000;
			base.Initialize(loadContainer);
		}
		protected override void Validate()
		{
			// Template objects skip both the copying from the server and every check below.
			if (Template) return;
			// When the camera has an owning server, these five values are overwritten from it on
			// every validation, so edits made directly on the camera do not survive.
			if (Aggregate != null)
			{
				ServerID = ((VideoServer)Aggregate).ObjectID;
				IPAddress = ((VideoServer)Aggregate).IPAddress;
				Enabled = ((VideoServer)Aggregate).Enabled;
				PartitionID = ((VideoServer)Aggregate).PartitionID;
				_serverName = ((VideoServer)Aggregate).Name;
			}
			// Insert checks run after the copy above, so an owning server with an empty IP address
			// makes the insert fail.
			if (State == ObjectState.Inserted)
			{
				// Inclusive range from Analogue to IP, relying on the enum's ordering; any value
				// below Analogue or above IP is rejected.
				if (CameraType < CameraTypes.Analogue || CameraType > CameraTypes.IP)
				{
					throw new DataServiceException("NumberNotValid", typeof(VideoCamera))
					{
						ReasonCode = DataServiceLayerExceptionCode.InvalidProperty
					};
				}

				if (string.IsNullOrEmpty(IPAddress))
				{
					throw new DataServiceException("IPAddressCannotBeEmpty", typeof(VideoCamera))
					{
						ReasonCode = DataServiceLayerExceptionCode.RequiredNotPosessed
					};
				}
			}
			else if (State == ObjectState.Updating)
			{
				// On update each rule applies only when its property appears in
				// ChangedPropertyDictionary, so an unchanged bad value does not block saving.
				if (ChangedPropertyDictionary.ContainsKey("ServerID"))
				{
					// Only negative IDs are rejected; zero passes.
					if (ServerID < 0)
					{
						throw new DataServiceException("NumberNotValid", typeof(VideoCamera))
						{
							ReasonCode = DataServiceLayerExceptionCode.InvalidProperty
						};
					}
				}
				if (ChangedPropertyDictionary.ContainsKey("CameraType"))
				{
					if (CameraType < CameraTypes.Analogue || CameraType > CameraTypes.IP)
					{
						throw new DataServiceException("NumberNotValid", typeof(VideoCamera))
						{
							ReasonCode = DataServiceLayerExceptionCode.InvalidProperty
						};
					}
				}
				if (ChangedPropertyDictionary.ContainsKey("IPAddress"))
				{
					if (string.IsNullOrEmpty(IPAddress))
					{
						throw new DataServiceException("IPAddressCannotBeEmpty", typeof(VideoCamera))
						{
							ReasonCode = DataServiceLayerExceptionCode.RequiredNotPosessed
						};
					}
				}
			}
		}

		/// <summary>
		/// Speed records that match this camera's ObjectID are marked for deletion and added to the
		/// container, so they are removed along with the camera. Any exception, including one from
		/// base.Delete, is traced and then passed on.
		/// </summary>
		protected override void Delete()
		{
			try
			{
				// ObjectID is bound to the single "?" placeholder in the CameraID filter.
				object[] _params = new object[] { ObjectID };
				// The `as` cast yields null when the result is not an IDataServiceCollection, and
				// then no speed records are queued.
				var cameraSpeeds = ClientServerConnection.Instance.FindCollection(typeof(HDVRCameraSpeed), "CameraID = ?", _params) as IDataServiceCollection;
				if (cameraSpeeds != null)
				{
					foreach (HDVRCameraSpeed cameraSpeed in cameraSpeeds)
					{
						cameraSpeed.MarkForDeletion = true;
						// Queued before base.Delete runs, so the speed deletions go through the
						// same container as the camera's deletion.
						Container.Add(cameraSpeed);
					}
					cameraSpeeds.Dispose();
				}

				base.Delete();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				// A bare throw keeps the original stack trace.
				throw;
			}
		}

		#region PROPERTIES

		/// <summary>
		/// Each of these overrides is stored as a nullable boolean defaulting to false and shown as
		/// read-only.
		/// </summary>
		[PersistentProperty("Advanced", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotModifiable)]
		public override bool Advanced
		{
			get
			{
				return base.Advanced;
			}
			set
			{
				base.Advanced = value;
			}
		}
		[PersistentProperty("Alarmin", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotModifiable)]
		public override bool Alarmin
		{
			get
			{
				return base.Alarmin;
			}
			set
			{
				base.Alarmin = value;
			}
		}
		[PersistentProperty("Light", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotModifiable)]
		public override bool Light
		{
			get
			{
				return base.Light;
			}
			set
			{
				base.Light = value;
			}
		}
		[PersistentProperty("Museum", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotModifiable)]
		public override bool Museum
		{
			get
			{
				return base.Museum;
			}
			set
			{
				base.Museum = value;
			}
		}
		[PersistentProperty("Motion", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotModifiable)]
		public override bool Motion
		{
			get
			{
				return base.Motion;
			}
			set
			{
				base.Motion = value;
			}
		}
		/// <summary>
		/// Unlike its neighbours, hidden entirely and excluded from auditing and export, like the
		/// dry contact's InputAlarm.
		/// </summary>
		[PersistentProperty("Videoloss", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotVisibleAndNotModifiable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.PropertySkipsAuditing | NoAuditDetailAttributeOptions.PropertySkipsExport)]
		public override bool Videoloss
		{
			get
			{
				return base.Videoloss;
			}
			set
			{
				base.Videoloss = value;
			}
		}
		[PersistentProperty("Perimeter", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotModifiable)]
		public override bool Perimeter
		{
			get
			{
				return base.Perimeter;
			}
			set
			{
				base.Perimeter = value;
			}
		}
		[PersistentProperty("Override", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotModifiable)]
		public override bool Override
		{
			get
			{
				return base.Override;
			}
			set
			{
				base.Override = value;
			}
		}
		[PersistentProperty("FullScreen", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotModifiable)]
		public override bool FullScreen
		{
			get
			{
				return base.FullScreen;
			}
			set
			{
				base.FullScreen = value;
			}
		}
		#endregion
	}
}
