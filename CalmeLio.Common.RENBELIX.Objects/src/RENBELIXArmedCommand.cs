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

	#region Enum PartitionOperationMode

    /// <summary>
	/// The auto generated enum type for the RENBELIX Agent.
	/// </summary>
    public enum PartitionOperationMode
    {
        /// <summary>
        /// The numeric values are what gets persisted in the Modes column, so existing members must
        /// keep their numbers.
        /// </summary>
        None = 0,
        Away = 1,
        AwayNoExitButton = 2,
        Stay = 3,
        StayInstant = 4,
        StayInstantMaximum = 5,
        StayInstantSilent = 6,
        StayNoExitButton = 7,
        NoEntryDelay = 8,
        WithCode = 9,
        Disarm = 10
    }

	#endregion
	#region Class RENBELIXArmedCommand

	/// <summary>
	/// The auto generated agent class for RENBELIX Arm.
	/// </summary>
	[PersistentClass("RENBELIXArmedCommand", false)]
	[DataContract(Namespace="CalmeLio.Common.RENBELIX.Objects")]
	[Guid("24A22B65-D7C6-4941-B505-769A03A8AE4E")]
	[System.CLSCompliant(false)]
	public class RENBELIXArmedCommand : CoreActionItem
	{
		#region Constructors And Finalizer

        /// <summary>
        /// The constructor for the object. Object construction should not fail
        /// if the initialize methods cause an error.
        /// </summary>
		public RENBELIXArmedCommand() { }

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
		/// The Partition GUID of this agent.
		/// </summary>
		[PersistentProperty("PartitionGuid", System.Data.DbType.Guid, Nullable = false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log | NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Everything)]
		public virtual System.Guid PartitionGuid
		{
			get
			{
				object val = this["PartitionGuid"];
				
				// An unset partition reads as the all-zero Guid rather than null, so callers test
				// against Guid.Empty instead of null.
				if (val == null)
					return System.Guid.Empty;
				else
					return (System.Guid)val;
			}

			set
			{
				this["PartitionGuid"] = value;
			}
		}

		/// <summary>
		/// The operation mode to which the partition is to be changed.
		/// </summary>
		[PersistentProperty("Modes", System.Data.DbType.Int32, Nullable = false, IsIndex = false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log | NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Everything)]
		public virtual PartitionOperationMode Modes
		{
			get
			{
				object val = this["Modes"];
				
				// An unset mode reads as None, the member numbered 0.
				if (val == null)
					return PartitionOperationMode.None;
				else
					return (PartitionOperationMode)val;
			}

			set
			{
				// The mode is stored as an int so it matches the Int32 column; for example Stay is
				// stored as 3.
				this["Modes"] = (int)value;
			}
		}

		/// <summary>
		/// The Access Code of this agent.
		/// </summary>
		[PersistentProperty("AccessCode", System.Data.DbType.String, Size = 50, Nullable = true, IsIndex = false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log | NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Everything)]
		public virtual string AccessCode
		{
			get
			{
				object val = this["AccessCode"];
				
				// An unset code reads as an empty string, so callers cannot tell "never set" from
				// "set to empty".
				if (val == null)
					return "";
				else
					return (string)val;
			}

			set
			{
				this["AccessCode"] = value;
			}
		}
		#endregion
	}
	#endregion
}
