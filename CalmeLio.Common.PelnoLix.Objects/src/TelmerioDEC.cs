/*
 * Defines a persistent hardware object (ITelmerioDEC) whose values live in the data-service base
 * class, read and written through this[column] with the column names from the PersistentProperty
 * attributes. Each property getter returns a fixed default when its column holds null, so callers
 * never see null strings or failed casts. When an existing object is initialized with
 * loadContainer set, Initialize fills Container with the TelmerioAllowedFloor rows for this unit
 * and then with the ActionItem rows whose source is this object. For a new object, Validate copies
 * PartitionID from the parent aggregate. ReaderKey and ParentObjectID are views over the ReaderID
 * and ParentID columns.
 */
using System;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.CrossFire.Common.Shared.Validation;
using SoftwareHouse.CrossFire.Common.Objects;
using System.Data;
using System.Runtime.InteropServices;

namespace CalmeLio.Common.PelnoLix.Objects
{
    /// <summary>
    /// Stored under the persistent name TelmerioDEC. The LookUpID attribute names the Reader type
    /// together with the ReaderKey and ReaderID properties of this class and the ObjectID and Name
    /// members.
    /// </summary>
    [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentClass("TelmerioDEC", false)]
    [SoftwareHouse.CrossFire.Common.DataServiceLayer.CacheExempt]
    [SoftwareHouse.CrossFire.Common.DataServiceLayer.LookUpID(typeof(SoftwareHouse.NextGen.Common.SecurityObjects.Reader), "ReaderKey", "ReaderID", "ObjectID", "Name")]
	[DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects") ]
	[Guid("716a45ab-163f-4d69-b053-d1a3bcbb188d")]
    [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.None)]
	[SoftwareHouse.CrossFire.Common.Shared.ClassDescription(typeof(TelmerioDEC), "TelmerioDECDescription")]
	public class TelmerioDEC : SoftwareHouse.CrossFire.Common.DataServiceLayer.DataServiceObject, SoftwareHouse.CrossFire.Common.Core.IHardwareObject,ITelmerioDEC
	{
        /// <summary>
        /// Only Validate reads or writes this field. It holds whatever Aggregate returned, as
        /// ITelmerioDES, on the first Validate call that found one.
        /// </summary>
        private ITelmerioDES _telmerioDES;
        #region Hardware Parent Properties

        /// <summary>
        /// Both parent properties are kept out of audit details and name ParentID for caching,
        /// because they only mirror the ParentID column.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAudit | NoAuditDetailAttributeOptions.DoNotShow)]
        [PropertyCacheEnabled("ParentID")]
        public int ParentObjectID
        {
            // A pass-through to ParentID, so reading and writing here is the same as using the
            // ParentID column directly, including its Int32.MinValue default.
            get { return ParentID; }
            set {ParentID = value;}
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAudit | NoAuditDetailAttributeOptions.DoNotShow)]
        [PropertyCacheEnabled("ParentID")]
        public Type ParentObjectType
        {
            // Both branches return TelmerioDES, so the parent type is TelmerioDES whatever ParentID holds.
            // The setter discards its value.
            get {return ParentID != -1 ? typeof (TelmerioDES) : typeof (TelmerioDES);}
            set { }
        }

        #endregion
        #region Read Only Properties

        /// <summary>
        /// Editable in the UI through a selection control, even though the region calls it read
        /// only. It is not persisted itself; the value is kept in ReaderID.
        /// </summary>
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(TelmerioDEC), "TelmerioDECReaderKeyToolTipText")]
        [UserSelectable(UserSelectableParams.EditableProperty)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAudit | NoAuditDetailAttributeOptions.DoNotShow)]
        public ObjectKey ReaderKey
        {
            // Any ReaderID below 1 yields a Reader key with id 0 instead of null. For example,
            // ReaderID 12 gives ObjectKey(Reader, 12), while 0 or -5 both give ObjectKey(Reader,
            // 0).
            get { return (ReaderID >= 1 ? new ObjectKey(typeof(SoftwareHouse.NextGen.Common.SecurityObjects.Reader), ReaderID) : new ObjectKey(typeof(SoftwareHouse.NextGen.Common.SecurityObjects.Reader), 0)); }
            // The first value of the key's identifier becomes ReaderID. A null key stores 0, which
            // the getter turns back into a non-null Reader key with id 0.
            set { if (value != null) ReaderID = (int)((ObjectIdentifier)value).Values[0]; else ReaderID = 0; }
        }

        #endregion // Read Only Properties

        /// <summary>
        /// Name maps a missing value to "", so this never returns null.
        /// </summary>
        public override string ToString()
        {
            return (this.Name);
        }

		/// <summary>
		/// Fills Container from the database, never from caches in this class. The callers decide
		/// through loadContainer whether the related records are wanted.
		/// </summary>
		protected override void Initialize( bool loadContainer )
		{			
            // A new object has no stored rows to match yet, so it returns before either query
            // runs.
            if (State == ObjectState.New)
				return;

			if( loadContainer )
            {            
                // ObjectID is Int32.MinValue when its column is empty, and that value would then
                // be used as the DECID filter.
                object[] prms = new object[] { this.ObjectID };
                // Floors are matched on DECID, the column that holds this unit's ObjectID, so
                // every TelmerioAllowedFloor stored for this unit is added to Container.
                IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(TelmerioAllowedFloor), "DECID = ?", prms) as IDataServiceCollection;
                
                foreach ( TelmerioAllowedFloor item in col )
                    Container.Add(item);

                // Disposed only after the loop has finished. An exception while enumerating the
                // floors skips this call and is not caught here.
                col.Dispose();
                
                // The action-item query needs both the key's first value and its class type, so it
                // is skipped when there is no key.
                if (this.ObjectKey != null)
                {
                    // ArgumentException and DataServiceException from the action-item lookup are
                    // swallowed. The floors already added stay in Container, along with any action
                    // items added before the failure.
                    try
                    {
                        {
                            // Action items are matched on two columns together, the source
                            // object's id and its full type name, so an equal id on a different
                            // type does not match.
                            string filterString = "SourceID = ? and SourceType = ?";
                            // For example, a key whose first value is 7 and whose class type is
                            // this class gives the parameters 7 and
                            // "CalmeLio.Common.PelnoLix.Objects.TelmerioDEC".
                            object[] parameters = new object[]{ (int)((ObjectIdentifier)this.ObjectKey).Values[0],this.ObjectKey.ClassType.FullName};

                            IDataServiceCollection actionItems = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), filterString, parameters) as IDataServiceCollection; 
                            if (actionItems != null)
                            {
                                // Set to false before the foreach starts, since the setting has to
                                // be in place when enumeration begins.
                                actionItems.LoadContainerOnEnumeration = false;
                                foreach (DataServiceObject item in actionItems)
                                {
                                    // Each item is cast to ActionItem, so the query type and this
                                    // cast must stay in step.
                                    ActionItem actionItem = (ActionItem)item;
                                    Container.Add(actionItem);
                                }
                                actionItems.Dispose();
                            }
                        }
                    }
                    catch (ArgumentException) {}
                    catch (DataServiceException) {}
                }
            }
		}
        /// <summary>
        /// Existing objects pass through unchanged here. Only a new object takes its PartitionID
        /// from the aggregate.
        /// </summary>
        protected override void Validate()
        {
            if (this.State == ObjectState.New)
            {
                // The aggregate is read only the first time it is needed. After that the cached
                // _telmerioDES is reused, and it is never cleared.
                if (_telmerioDES == null)
                    _telmerioDES = this.Aggregate as ITelmerioDES;

                // If the aggregate is absent or is not an ITelmerioDES, PartitionID keeps whatever
                // value it already had.
                if (_telmerioDES != null)
                    PartitionID = _telmerioDES.PartitionID;
            }
        }
		
        #region Constructors

		/// <summary>
		/// Does nothing itself. Property values start empty and read as the defaults in their
		/// getters until they are set or loaded.
		/// </summary>
		public TelmerioDEC()
		{
		}

        #endregion

        #region Basic Properties
        /// <summary>
        /// The 'real' underlying identifier of the entity within the Connected System.
        /// </summary>
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECObjectIDToolTipText")]
        [SoftwareHouse.CrossFire.Common.Shared.ControlIntegerRangeValidation(System.Int32.MinValue, System.Int32.MaxValue)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.ReadOnlyProperty)]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("ObjectID", DbType.Int32 , PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        public virtual System.Int32 ObjectID
        {
            get 
            {
                object val = this["ObjectID"];
                if (val == null)
                    return System.Int32.MinValue;

                return (System.Int32) val;
            }
        }


        /// <summary>
        /// An alternate identifier for the Object.
        /// </summary>
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECNameToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("Name", DbType.String , Size = 100 , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.None)]
        public virtual System.String Name
        {
            // Limited to 100 characters by its persistent definition. A null column reads as "",
            // which ToString relies on.
            get 
            {
                object val = this["Name"];
                if (val == null)
                    return ""; 

                return (System.String) val;
            }

            set
            {
                this["Name"] = value; 
            }
        }

        /// <summary>
        /// A user description of the hardware object.
        /// </summary>
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECDescriptionToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("Description", DbType.String , Size = 500 , Nullable = true , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.None)]
        public virtual System.String Description
        {
            // Nullable in storage, but a null reads as "", so callers cannot tell a null
            // description from an empty one.
            get 
            {
                object val = this["Description"];
                if (val == null)
                    return ""; 

                return (System.String) val;
            }

            set
            {
                this["Description"] = value; 
            }
        }


        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECGUIDToolTipText")]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.ReadOnlyProperty)]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("GUID", DbType.Guid , AutoGenerated = true , IsIndex = false)]
        public virtual System.Guid GUID
        {
            // A missing value is returned as the Guid parsed from the constant string, not as a
            // failed cast.
            get 
            {
                object val = this["GUID"];
                if (val == null)
                    return new System.Guid( "00000000000000000000000000000000"); 

                return (System.Guid) val;
            }

            set
            {
                this["GUID"] = value; 
            }
        }


        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECEnabledToolTipText")]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.ReadOnlyProperty)]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("Enabled", DbType.Boolean , Nullable = true , IsIndex = false)]
        public virtual System.Boolean Enabled
        {
            // A null column reads as false, the same as an explicit false.
            get 
            {
                object val = this["Enabled"];
                if (val == null)
                    return false;

                return (System.Boolean) val;
            }

            set
            {
                this["Enabled"] = value; 
            }
        }

        #endregion

        #region System Properties

        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("ParentID", DbType.Int32 , Nullable = true , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECParentIDToolTipText")]
        [SoftwareHouse.CrossFire.Common.Shared.ControlIntegerRangeValidation(System.Int32.MinValue, System.Int32.MaxValue)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.ReadOnlyProperty)]
        public virtual System.Int32 ParentID
        {
            // A null column reads as Int32.MinValue. That is not -1, so it takes the non -1 branch
            // of ParentObjectType.
            get 
            {
                object val = this["ParentID"];
                if (val == null)
                    return System.Int32.MinValue; 

                return (System.Int32) val;
            }

            set
            {
                this["ParentID"] = value; 
            }
        }

        #endregion
        #region Additional Data

        /// <summary>
        /// Range validation allows only 0 and above, which matches the 0 that ReaderKey and the
        /// null default both use for no reader.
        /// </summary>
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECReaderIDToolTipText")]
        [SoftwareHouse.CrossFire.Common.Shared.ControlIntegerRangeValidation(0, System.Int32.MaxValue)]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("ReaderID", DbType.Int32 , Nullable = true , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.ReadOnlyProperty)]
        public virtual System.Int32 ReaderID
        {
            // A null column reads as 0, and ReaderKey then gives a Reader key with id 0.
            get 
            {
                object val = this["ReaderID"];
                if (val == null)
                    return 0; 

                return (System.Int32) val;
            }

            set
            {
                this["ReaderID"] = value; 
            }
        }
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECIPAddressToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("IPAddress", DbType.String , Size = 50 , Nullable = true , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.None)]
        public virtual System.String IPAddress
        {
            // Only a string of up to 50 characters is stored. Nothing in this class checks that it
            // is a well-formed address.
            get 
            {
                object val = this["IPAddress"];
                if (val == null)
                    return ""; 

                return (System.String) val;
            }
            set
            {
                this["IPAddress"] = value;
            }
        }

        [SoftwareHouse.CrossFire.Common.Shared.ControlIntegerRangeValidation(System.Int32.MinValue, System.Int32.MaxValue)]
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECOperationModeToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("OperationMode", DbType.Int32 , Nullable = true , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.None)]
        public virtual System.Int32 OperationMode
        {
            // A null column reads as Int32.MinValue, which lies outside any small set of mode
            // numbers.
            get 
            {
                object val = this["OperationMode"];
                if (val == null)
                    return  System.Int32.MinValue; 

                return (System.Int32) val;
            }

            set
            {
                this["OperationMode"] = value; 
            }
        }

		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAudit | NoAuditDetailAttributeOptions.DoNotShow)]
        [MonitorState]
        [SoftwareHouse.CrossFire.Common.Shared.ControlIntegerRangeValidation(System.Int32.MinValue, System.Int32.MaxValue)]
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECOnlineStatusToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("OnlineStatus", DbType.Int32, Nullable = true, DefaultValue = 0, IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.None)]
        public virtual TelmerioOnlineStatus OnlineStatus
        {
            // Marked for state monitoring. A null column reads as TelmerioOnlineStatus.Unknown,
            // while the column's declared default is 0.
            get 
            {
                object val = this["OnlineStatus"];
                if (val == null)
                    return TelmerioOnlineStatus.Unknown;

                return (TelmerioOnlineStatus) val;
            }

            set
            {
                // Stored as int to match the Int32 column. The getter casts the stored value back
                // to the enum.
                this["OnlineStatus"] = (int)value; 
            }
        }

        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECSendToJournalToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("SendToJournal", DbType.Boolean , Nullable = true , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.None)]
        public virtual System.Boolean SendToJournal
        {
            // A null column reads as false.
            get 
            {
                object val = this["SendToJournal"];
                if (val == null)
                    return false; 

                return (System.Boolean) val;
            }

            set
            {
                this["SendToJournal"] = value; 
            }
        }

        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECSendToAuditToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("SendToAudit", DbType.Boolean , Nullable = true , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.None)]
        public virtual System.Boolean SendToAudit
        {
            // A null column reads as false, the same as SendToJournal.
            get 
            {
                object val = this["SendToAudit"];
                if (val == null)
                    return false; 

                return (System.Boolean) val;
            }

            set
            {
                this["SendToAudit"] = value; 
            }
        }


        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECIsEditToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("IsEdit", DbType.Boolean , Nullable = true , IsIndex = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.ReadOnlyProperty)]
        public virtual System.Boolean IsEdit
        {
            // Exposed as read only for selection, but still publicly settable in code. A null
            // column reads as false.
            get 
            {
                object val = this["IsEdit"];
                if (val == null)
                    return false; 

                return (System.Boolean) val;
            }

            set
            {
                this["IsEdit"] = value; 
            }
        }

        [SoftwareHouse.CrossFire.Common.Shared.ControlIntegerRangeValidation(System.Int32.MinValue, System.Int32.MaxValue)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.ReadOnlyProperty)]
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDECPartitionIDToolTipText")]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("PartitionID", DbType.Int32 , Nullable = true , IsIndex = false)]
        public virtual System.Int32 PartitionID
        {
            // A null column reads as Int32.MinValue. For new objects, Validate overwrites it from
            // the aggregate's PartitionID when an aggregate is found.
            get 
            {
                object val = this["PartitionID"];
                if (val == null)
                    return System.Int32.MinValue; 

                return (System.Int32) val;
            }

            set
            {
                this["PartitionID"] = value;
            }
        }
        

        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(TelmerioDEC), "TelmerioDESTemplateToolTipText")]
        [SoftwareHouse.CrossFire.Common.Shared.UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [SoftwareHouse.CrossFire.Common.Shared.UserSelectable(SoftwareHouse.CrossFire.Common.Shared.UserSelectableParams.EditableProperty)]
        [SoftwareHouse.CrossFire.Common.DataServiceLayer.PersistentProperty("Template", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
        public virtual System.Boolean Template
        {
            // Editable through a check box. The declared DefaultValue of false and the null
            // fallback of false agree.
            get
            {
                object val = this["Template"];
                if (val == null)
                    return false;

                return (System.Boolean)val;
            }

            set
            {
                this["Template"] = value;
            }
        }
        #endregion
	}
}
