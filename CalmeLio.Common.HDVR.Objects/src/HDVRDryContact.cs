/*
 * Dry contact type for the HDVR objects that keeps all base behavior: Initialize defers straight
 * to the base, and InputAlarm is re-declared only to carry persistence, UI and audit attributes.
 */
using System.Data;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.VideoObjects;

namespace CalmeLio.Common.HDVR.Objects
{
	[ClassDescription(typeof(HDVRDryContact), "HDVRDryContactDescription")]
	[DataContract(Namespace = "CalmeLio.Common.HDVR.Objects")]
	public class HDVRDryContact : DryContact
	{
		protected override void Initialize(bool loadContainer)
		{
			base.Initialize(loadContainer);
		}
		#region PROPERTIES

		/// <summary>
		/// Stored as a nullable boolean column defaulting to false, hidden and read-only in the UI,
		/// and left out of auditing and export.
		/// </summary>
		[PersistentProperty("InputAlarm", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.NotVisibleAndNotModifiable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.PropertySkipsAuditing | NoAuditDetailAttributeOptions.PropertySkipsExport)]
		public override bool InputAlarm
		{
			get
			{
				return base.InputAlarm;
			}
			set
			{
				base.InputAlarm = value;
			}
		}
		#endregion
	}
}
