namespace CalmeLio.Common.RENBELIX.Objects
{
	#region Using Directives

	using System;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Runtime.InteropServices;
	using SoftwareHouse.CrossFire.Common.Core;
	using SoftwareHouse.CrossFire.Common.Objects;
	using SoftwareHouse.CrossFire.Common.DataServiceLayer;
	using SoftwareHouse.CrossFire.Common.Servers;
	using SoftwareHouse.CrossFire.Common.UtilitiesGeneral;
	using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
	using SoftwareHouse.CrossFire.Common.Shared;
	using ACVS.Common.Security;
	using ACVS.Enterprise.Common.EventManagement;
	

	#endregion

	#region Class DSCFAPAlarmCommand

	/// <summary>
	/// The auto generated agent class for RENBELIX FAP Alarm.
	/// </summary>
	[PersistentClass("DSCFAPAlarmCommand", false)]
	[DataContract(Namespace="CalmeLio.Common.RENBELIX.Objects")]
	[Guid("E8748DFD-EDAD-431F-B385-F8BFBB885665")]
	[System.CLSCompliant(false)]
	public class DSCFAPAlarmCommand : CoreActionItem
	{
		#region Constructors And Finalizer

        /// <summary>
        /// The constructor for the object. Object construction should not fail
        /// if the initialize methods cause an error.
        /// </summary>
		public DSCFAPAlarmCommand() { }

		#endregion

		#region Public Methods

		/// <summary>
		/// The virtual method that may be overridden in derived classes allowing the derived
		/// class to have initialize logic.
		/// This function is used by the system to distinguish between the cases of object initialization
		/// during construction and re-initialization that can occur during object development (e.g a visit
		/// to an edit or insert dialog.)
		/// </summary>
		/// <param name="loadAggregateCollection"></param>

		protected override void Initialize(bool loadAggregateCollection)
		{
			// Adds no setup of its own, so every default comes from CoreActionItem and the
			// property getters below.
			base.Initialize(loadAggregateCollection);
		}

		#endregion

        #region Protected Methods

		/// <summary>
		/// Method that allows the object to be validated prior to being saved. An exception should
		/// be thrown by this function when the validation fails so that the save is cancelled.
		/// </summary>
        protected override void Validate()
        {
			// A null Name passes; only a Name that is empty or all whitespace cancels the save.
			if (Name != null && String.IsNullOrEmpty(Name.Trim()))
				throw new DataServiceException("VideoObjects.ErrorNameEmpty");
        }

        #endregion

		#region Public Members

		/// <summary>
		/// The Panel GUID of this agent.
		/// </summary>
		[PersistentProperty("PanelGuid", System.Data.DbType.Guid, Nullable = false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log | NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Everything)]
		public virtual System.Guid PanelGuid
		{
			get
			{
				object val = this["PanelGuid"];
				
				// An unset panel reads as the all-zero Guid rather than null, so callers test
				// against Guid.Empty instead of null.
				if (val == null)
					return System.Guid.Empty;
				else
					return (System.Guid)val;
			}

			set
			{
				this["PanelGuid"] = value;
			}
		}

		/// <summary>
		/// The type of key that was pressed -- F, A or P.
		/// </summary>
		[PersistentProperty("KeyType", System.Data.DbType.Int32, Nullable = false, IsIndex = false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log | NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Everything)]
		public virtual int KeyType
		{
			get
			{
				object val = this["KeyType"];
				
				// Int32.MinValue marks an unset key type, since the int return type cannot carry
				// null.
				if (val == null)
					return System.Int32.MinValue;
				else
					return (int)val;
			}

			set
			{
				// The key type is kept as a plain int; nothing here restricts it to the three key
				// values.
				this["KeyType"] = value;
			}
		}
		#endregion
	}
	#endregion
}
