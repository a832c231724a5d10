/*
 * Represents one zone of a panel as a stored object built on Input, keeping its status values in
 * the indexer under their column names and turning any missing stored value into a default such as
 * Unknown, -1 or false. MonitorState reads the Enabled flag and the four alarm, tamper, fault and
 * open statuses and reduces them to one summary status, with a fixed priority. Initialize must run
 * before the zone is used as a child of a panel: it copies PanelID into ControllerID and, for
 * stored zones, loads the ActionItem records whose source is this zone into the shared Container.
 * Delete uses the same Container to delete the partition-to-zone mapping rows for this zone along
 * with the zone itself.
 */
using CalmeLio.Common.RENBELIX.Core;
using CalmeLio.Common.RENBELIX.EventArgs;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using SoftwareHouse.CrossFire.Common.DataServiceLayer.Import;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using System.Data;
using SoftwareHouse.CrossFire.Common.Shared.Utilities;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.Shared.Localization;
using SoftwareHouse.NextGen.Common.SecurityObjects;

namespace CalmeLio.Common.RENBELIX.Objects
{
    /// <summary>
    /// Class represents RENBELIXZone object.
    /// </summary>
	[PersistentClass("RENBELIXZone", false)]
	[Guid("e4438fdf-f53c-489b-a1df-f0938cdacf02")]
	[CacheExempt]
	[CLSCompliant(false)]
	[ClassDescription(typeof(RENBELIXZone), "RENBELIXZoneDescription")]
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
	[UserSelectable(UserSelectableParams.None)]
	public class RENBELIXZone : Input, IHardwareObject, IDSCZone, IControllerReference, IMaintenanceMode
	{
		#region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="RENBELIXZone" /> class.
        /// </summary>
		public RENBELIXZone()
        {

        }
		#endregion

        #region Public Properties

        #region IHardwareObject Expansion
        /// <summary>
        /// Gets the monitor state, sources will be read from cache .
        /// </summary>
        [PropertyCacheEnabled( "Enabled, UseStatus,AlarmStatus,TamperStatus,FaultStatus,OpenStatus")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        [MonitorState]
        public RENBELIXZoneStatus MonitorState
        {
            get
            {
                // A disabled zone reports Disabled whatever its other statuses hold, so this check
                // has to stay first.
                if (this.Enabled == false)
                {
                    return RENBELIXZoneStatus.Disabled;
                }

                // The active states are tested in priority order Alarm, Tamper, Fault, Open, and
                // the first match wins. For example, with AlarmStatus at AlarmRestore and
                // TamperStatus at Tamper, the alarm test fails and Tamper is returned below, even
                // if FaultStatus is Fault.
                if (this.AlarmStatus == RENBELIXZoneAlarmStatus.Alarm)
                {
                    return RENBELIXZoneStatus.Alarm;
                }

                if (this.TamperStatus == RENBELIXZoneTamperStatus.Tamper)
                {
                    return RENBELIXZoneStatus.Tamper;
                }

                if (this.FaultStatus == RENBELIXZoneFaultStatus.Fault)
                {
                    return RENBELIXZoneStatus.Fault;
                }
                
                if (this.OpenStatus == RENBELIXZoneOpenStatus.Open)
                {
                    return RENBELIXZoneStatus.Open;
                }

                // Normal needs at least one status in its restore state, and it is reached only
                // when none of the four is active. A zone whose four statuses are all Unknown, for
                // example because none has been stored yet, falls through to Unknown below rather
                // than Normal.
                if ( this.AlarmStatus == RENBELIXZoneAlarmStatus.AlarmRestore || 
                    this.TamperStatus == RENBELIXZoneTamperStatus.TamperRestore ||
                    this.FaultStatus == RENBELIXZoneFaultStatus.FaultRestore ||
                    this.OpenStatus == RENBELIXZoneOpenStatus.OpenRestore) 
                {
                    return RENBELIXZoneStatus.Normal;
                }

                return RENBELIXZoneStatus.Unknown;
            }
        }
        #endregion

        #region IControllerReference Expansion
        /// <summary>
        /// Gets or sets the parent object ID.
        /// </summary>
        [PropertyCacheEnabled("PanelID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        public int ParentObjectID
        {
            get
            {
                // The parent ID is the panel ID itself. Reading or writing ParentObjectID is the
                // same as reading or writing PanelID.
                return this.PanelID;
            }

            set
            {
                this.PanelID = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the parent object.
        /// </summary>
        [PropertyCacheEnabled("PanelID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        public Type ParentObjectType
        {
            get
            {
                // The parent type is fixed to RENBELIXPanel and does not depend on any stored
                // value.
                return typeof(RENBELIXPanel);
            }

            // The assigned value is discarded, so setting ParentObjectType has no effect and the
            // getter keeps returning RENBELIXPanel.
            set
            {
                //dummy setter
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets the local time zone.
        /// </summary>
        public override int TimeZoneID
        {
            get
            {
                // Passes straight through to the base value without any change in either
                // direction.
                return base.TimeZoneID;
            }
            set
            {
                base.TimeZoneID = value;
            }
        }

		/// <summary>
		/// ToString override, returns Name.
		/// </summary>
		/// <returns>String</returns>
		public override string ToString()
		{
			return this.Name;
		}
        #endregion

        #region Data Service Layer Overrides

        /// <summary>
        /// Initialization.
        /// </summary>
        /// <param name="loadContainer">if set to <c>true</c> container has to be loaded.</param>
        protected override void Initialize(bool loadContainer)
        {
            // The controller class and ID are set on every Initialize, including for newly created
            // objects, before any early return.
            this.ControllerClassType = typeof(RENBELIXPanel);
            // ControllerID gets the value PanelID holds at this moment; a later change to PanelID
            // does not update ControllerID until Initialize runs again.
            this.ControllerID = this.PanelID;

            // A newly created zone has no stored ID yet, so it is marked as a non-template and no
            // action items are looked up.
            if (base.State == ObjectState.Created)
            {
                this.Template = false;
                return;
            }
            
            // Loading happens only when the caller asks for it and the object has a key. Otherwise
            // the Container is left as it is.
            if (loadContainer && base.ObjectKey != null)
            {
                // The two exception types caught below are ignored, so Initialize ends normally
                // and the Container keeps any items added before the failure.
                try
                {
                    string filterString = "SourceID = ? and SourceType = ?";
                    // The values match the two "?" placeholders by position: the first key value,
                    // cast to int, is the source ID and the key's class full name is the source
                    // type.
                    object[] filterValues = { (int)base.ObjectKey.Values[0], base.ObjectKey.ClassType.FullName };

                    // The "as" cast gives null if the result is not an IDataServiceCollection, and
                    // then nothing is loaded.
                    var inputCollection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), filterString, filterValues) as IDataServiceCollection;
                    if (inputCollection != null)
                    {
                        // The flag is cleared on the collection before it is enumerated, so it is
                        // already in effect for every item the loop reads.
                        inputCollection.LoadContainerOnEnumeration = false;

                        foreach (DataServiceObject dataServiceObject in inputCollection)
                        {
                            ActionItem actionItem = (ActionItem)dataServiceObject;
                            // Each matching ActionItem is added to this zone's Container, so the
                            // zone carries its action items with it.
                            base.Container.Add(actionItem);
                        }

                        // Dispose of input collection.
                        inputCollection.Dispose();
                    }
                }
                catch (ArgumentException) //Happens when SourceType is abstract
                {
                    //Do nothing
                }
                catch (DataServiceException) //Happens when SourceID is not valid (new zone)
                {
                    //Do nothing
                }

            }
		}


        protected override void Delete()
        {
            // Selects the partition mapping rows that refer to this zone by its ObjectID.
            string filterString = "RENBELIXZoneID = ? ";
            object[] filterValues = { this.ObjectID };

            var inputCollection = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartitionZoneMapping), filterString, filterValues) as IDataServiceCollection;

            if (inputCollection != null)
            {
                foreach (IDataServiceObject obj in inputCollection)
                {
                    // Each mapping row is flagged for deletion and put into the Container, so it
                    // is deleted together with the zone.
                    obj.MarkForDeletion = true;
                    base.Container.Add(obj);
                }

                // Dispose of input collection.
                inputCollection.Dispose();
            }
            
			// The base deletion runs last, after the mapping rows are already in the Container;
			// moving this call earlier would leave them out.
			base.Delete();
        }

        #endregion

        #region Persistent Properties
        /// <summary>
        /// Gets or sets the panel ID.
		/// Nullable: True, Index: False
        /// </summary>
        [PersistentProperty("PanelID", DbType.Int32, IsIndex = false, Nullable = true)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(RENBELIXZone), "RENBELIXZonePanelIDToolTipText")]
		[UserSelectable(UserSelectableParams.None | UserSelectableParams.CanExcludeFromValidation)]
        public virtual int PanelID
        {
            get
            {
                var internalValue = this["PanelID"];
                // A missing PanelID reads as Int32.MinValue, which is also the lower bound of the
                // range validation, so that value means "no panel".
                return (internalValue == null) ? Int32.MinValue : (int)internalValue;
            }
            set { this["PanelID"] = value; }
        }
		
		/// <summary>
        /// Gets or sets the Zone Number.
		/// Nullable: True, Index: False
        /// </summary>
        [PersistentProperty("ZoneNumber", DbType.Int32, IsIndex = false, Nullable = true)]
		[ControlIntegerRangeValidation(-1, int.MaxValue)]
        [ToolTipText(typeof(RENBELIXZone), "RENBELIXZoneZoneNumberToolTipText")]
		[UserSelectable(UserSelectableParams.None)]
        public virtual int ZoneNumber
        {
            get
            {
                var internalValue = this["ZoneNumber"];
                // A missing zone number reads as -1, which matches the lower bound of -1 in the
                // range validation.
                return (internalValue == null) ? -1 : (int)internalValue;
            }
            set { this["ZoneNumber"] = value; }
        }
		
		/// <summary>
        /// Gets or sets the Zone Status.
		/// Nullable: True, Index: False
        /// </summary>
        [PersistentProperty("ZoneStatus", DbType.Int32, IsIndex = false, Nullable = true)]
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(RENBELIXZone), "RENBELIXZoneZoneStatusToolTipText")]
		[UserSelectable(UserSelectableParams.None)]
        public virtual RENBELIXZoneStatus ZoneStatus
        {
            get
            {
                var internalValue = this["ZoneStatus"];
                // The value is stored as an int and cast back to the enum on read; a missing value
                // gives Unknown.
                return (internalValue == null) ? RENBELIXZoneStatus.Unknown : (RENBELIXZoneStatus)internalValue;
            }
            // Writes the enum's numeric value, so the stored column holds the int and not the enum
            // name.
            set { this["ZoneStatus"] = (int)value; }
        }
		
		/// <summary>
        /// Gets or sets the Alarm Status.
        /// Nullable: True, Index: False
        /// </summary>
        [PersistentProperty("AlarmStatus", DbType.Int32, IsIndex = false, Nullable = true)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(RENBELIXZone), "RENBELIXZoneAlarmStatusToolTipText")]
		[UserSelectable(UserSelectableParams.None)]
        public virtual RENBELIXZoneAlarmStatus AlarmStatus
        {
            get
            {
                var internalValue = this["AlarmStatus"];
                // A missing alarm status reads as Unknown, which on its own leads MonitorState to
                // Unknown rather than Normal.
                return (internalValue == null) ? RENBELIXZoneAlarmStatus.Unknown : (RENBELIXZoneAlarmStatus)internalValue;
            }
            set { this["AlarmStatus"] = (int)value; }
        }
		
		/// <summary>
        /// Gets or sets the Tamper Status.
        /// Nullable: True, Index: False
        /// </summary>
        [PersistentProperty("TamperStatus", DbType.Int32, IsIndex = false, Nullable = true)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(RENBELIXZone), "RENBELIXZoneTamperStatusToolTipText")]
		[UserSelectable(UserSelectableParams.None)]
        public virtual RENBELIXZoneTamperStatus TamperStatus
        {
            get
            {
                var internalValue = this["TamperStatus"];
                // Same storage scheme as AlarmStatus: int on write, enum on read, and Unknown when
                // nothing is stored.
                return (internalValue == null) ? RENBELIXZoneTamperStatus.Unknown : (RENBELIXZoneTamperStatus)internalValue;
            }
            set { this["TamperStatus"] = (int)value; }
        }
        
        /// <summary>
        /// Gets or sets the Fault Status.
        /// Nullable: True, Index: False
        /// </summary>
        [PersistentProperty("FaultStatus", DbType.Int32, IsIndex = false, Nullable = true)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(RENBELIXZone), "RENBELIXZoneFaultStatusToolTipText")]
		[UserSelectable(UserSelectableParams.None)]
        public virtual RENBELIXZoneFaultStatus FaultStatus
        {
            get
            {
                var internalValue = this["FaultStatus"];
                // A missing fault status reads as Unknown, which neither raises Fault nor counts
                // as a restore in MonitorState.
                return (internalValue == null) ? RENBELIXZoneFaultStatus.Unknown : (RENBELIXZoneFaultStatus)internalValue;
            }
            set { this["FaultStatus"] = (int)value; }
        }

		/// <summary>
        /// Gets or sets the Open Status.
		/// Nullable: True, Index: False
        /// </summary>
        [PersistentProperty("OpenStatus", DbType.Int32, IsIndex = false, Nullable = true)]
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(RENBELIXZone), "RENBELIXZoneOpenStatusToolTipText")]
		[UserSelectable(UserSelectableParams.None)]
        public virtual RENBELIXZoneOpenStatus OpenStatus
        {
            get
            {
                var internalValue = this["OpenStatus"];
                // OpenStatus has the lowest priority of the active states in MonitorState; a
                // missing value reads as Unknown.
                return (internalValue == null) ? RENBELIXZoneOpenStatus.Unknown : (RENBELIXZoneOpenStatus)internalValue;
            }
            set { this["OpenStatus"] = (int)value; }
        }
		
		/// <summary>
        /// Gets or sets the Use Status.
		/// Nullable: True, Index: False
        /// </summary>
        [PersistentProperty("UseStatus", DbType.Int32, IsIndex = false, Nullable = true)]
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(RENBELIXZone), "RENBELIXZoneUseStatusToolTipText")]
		[UserSelectable(UserSelectableParams.None | UserSelectableParams.CanExcludeFromValidation)]
        public virtual RENBELIXZoneUseStatus UseStatus
        {
            get
            {
                var internalValue = this["UseStatus"];
                // UseStatus is listed among the cached sources of MonitorState but is not read by
                // its getter.
                return (internalValue == null) ? RENBELIXZoneUseStatus.Unknown : (RENBELIXZoneUseStatus)internalValue;
            }
            set { this["UseStatus"] = (int)value; }
        }

        /// <summary>
        /// Gets or sets the Board ID as a key.
        /// Nullable: True, Index: False
        /// </summary>
        [PropertyCacheEnabled("BoardID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NotSelectable | NoAuditDetailAttributeOptions.NotPossibleInMultiCreate)]
        [Configurable(ConfigurableParams.EditableInTemplateMode | ConfigurableParams.EditableInNonTemplateMode)]
        public virtual ObjectKey BoardObjectKey
        {
            get
            {
                // A non-template zone returns a new, empty ObjectKey on each read, so the result
                // holds no board reference.
                if (Template == false)
                {
                    return new ObjectKey();
                }

                // Template zones return null.
                return null;
            }
            set
            {
                // The incoming key is not stored. Any non-null key resets BoardID to 0 and sets
                // BoardClassType to this zone class, and null leaves both unchanged.
                if (value != null)
                {
                    this.BoardID = 0;
                    this.BoardClassType = typeof(RENBELIXZone);
                }
            }
        }

        /// <summary>
		/// MaintenanceMode field. This field is used to avoid incorrect 'Object has been modified' message in the Action Status column for controller level maintenance mode setting.
		/// Nullable: True, Index: False
		/// </summary>
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[PersistentProperty("MaintenanceMode", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.None)]
		[ToolTipText(typeof(RENBELIXZone), "RENBELIXZoneMaintenanceModeToolTipText")]
		public virtual bool MaintenanceMode
		{
			get
			{
				var internalValue = this["MaintenanceMode"];
				// A missing value reads as false, the same as the declared DefaultValue.
				return (internalValue == null) ? false : (bool)internalValue;
			}
			set { this["MaintenanceMode"] = value; }
		}

		/// <summary>
        /// Gets or sets the last modified by ID.
        /// Index: False
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, IsIndex = false)]
        public virtual int LastModifiedByID
        {
            get
            {
                var internalValue = this["LastModifiedByID"];
                // A missing value reads as 0, and assigning a value stores it unchanged.
                return (internalValue == null) ? 0 : (int)internalValue;
            }
            set { this["LastModifiedByID"] = value; }
        }

        #endregion

        public void CleanContainerforMaintenanceModeView()
        {
        }

    }
}
