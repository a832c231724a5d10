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

	#region Class RENBELIXCommandOutputCommand

	/// <summary>
	/// The auto generated agent class for RENBELIX Command Output.
	/// </summary>
	[PersistentClass("RENBELIXCommandOutputCommand", false)]
	[DataContract(Namespace="CalmeLio.Common.RENBELIX.Objects")]
	[Guid("26825E55-7741-4588-A0AE-455B3ED2A395")]
	[System.CLSCompliant(false)]
	public class RENBELIXCommandOutputCommand : CoreActionItem
	{
		#region Constructors And Finalizer

        /// <summary>
        /// The constructor for the object. Object construction should not fail
        /// if the initialize methods cause an error.
        /// </summary>
		public RENBELIXCommandOutputCommand() { }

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
				// The indexer yields null when no value has been stored for this property yet.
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
		/// The number of the RENBELIX output to control from this action.
		/// </summary>
		[PersistentProperty("OutputNumber", System.Data.DbType.Int32, Nullable = false, IsIndex = false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log | NoAuditDetailAttributeOptions.Audit | NoAuditDetailAttributeOptions.Everything)]
		public virtual int OutputNumber
		{
			get
			{
				// The stored value is boxed, so it must unbox to exactly int or the cast throws.
				object val = this["OutputNumber"];
				
				// Int32.MinValue marks an unset output number, since the int return type cannot
				// carry null.
				if (val == null)
					return System.Int32.MinValue;
				else
					return (int)val;
			}

			set
			{
				// The value is stored boxed as int, matching the Int32 column declared above.
				this["OutputNumber"] = value;
			}
		}
		#endregion
	}
	#endregion
}
