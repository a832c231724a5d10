/*
 * Defines a persistent data-service object whose properties each read and write a named slot
 * through the base indexer. A getter returns a fixed fallback when its slot holds null. When the
 * object is initialized with loadContainer set, Initialize runs four queries keyed on this object:
 * TelmerioDES, TelmerioDefaultFloor (sorted by PersonnelName) and TelmerioFloorMapping rows whose
 * DDSID equals ObjectID, then ActionItem rows whose SourceID and SourceType point back at this
 * object. Every item found is added to Container in that order. Objects still in the New state
 * skip all loading, and ToString simply returns Name.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace CalmeLio.Common.PelnoLix.Objects
{
    /// <summary>
    /// The attributes tie the class to the persisted "TelmerioDDS" class, keep it out of the cache
    /// and hide it from user selection. They also declare TelmerioDefaultFloor as a child
    /// collection, with "ObjectID" and "PersonnelID" as the key names passed to that declaration.
    /// </summary>
    [Guid("a3466445-1ffb-43ba-a5b7-cb71cfacf76b")]
    [DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects")]
    [CacheExempt]
    [PersistentClass("TelmerioDDS", false)]
    [ClassDescription(typeof(TelmerioDDS),"TelmerioDDSDescription")]
    [UserSelectable(UserSelectableParams.None)]
    [ChildCollection("CalmeLio.Common.PelnoLix.Objects.TelmerioDefaultFloor", "ObjectID", "PersonnelID")]
    public class TelmerioDDS : DataServiceObject, ITelmerioDDS 
    {
        /// <summary>
        /// Returns the name of the TelmerioDDS.
        /// </summary>
        /// <returns>A string that contains the name of the TelmerioDDS.</returns>
        public override string ToString()
        {
            // Name maps a null slot to an empty string, so ToString returns an empty string rather
            // than null for an object with no name set.
            return Name;
        }
        /// <summary>
        /// Child records go into Container in a fixed order: DES items, then default floors, then
        /// floor mappings, then action items. Code that reads Container by position depends on that
        /// order. Each collection is disposed right after its items are copied out, so only
        /// Container keeps them.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            // A New object has not been stored yet, so its ObjectID cannot match any DDSID and the
            // queries below would find nothing.
            if (State == ObjectState.New)
                return;

            if (loadContainer == true)
            {
                // findArgs is filled once, inside the first query, with this object's ObjectID.
                // The floor and mapping queries reuse the same array, so all three filter on the
                // same value.
                Object[] findArgs;
			    IDataServiceCollection TelmerioDESCollection;
                CollectionCriteria TelmerioDefaultFloorCriteria;
                IDataServiceCollection TelmerioDefaultFloorCollection;
                IDataServiceCollection TelmerioFloorMappingCollection;
                // With ObjectID 7, for example, the DDSID filter loads every TelmerioDES row whose
                // DDSID is 7. None of these three child queries has a try block, so their
                // exceptions reach the caller.
                foreach(TelmerioDES childTelmerioDES in (TelmerioDESCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "DDSID = ?", findArgs = new Object[] {ObjectID}) as IDataServiceCollection))
				{
                    Container.Add(childTelmerioDES);
				}
                TelmerioDESCollection.Dispose();

                // A CollectionCriteria is used here instead of the type-and-where overload because
                // it can carry a Sort. The default floors therefore enter Container ordered by
                // PersonnelName.
                foreach(TelmerioDefaultFloor childTelmerioDefaultFloor in (TelmerioDefaultFloorCollection = ClientServerConnection.Instance.FindCollection(TelmerioDefaultFloorCriteria = new CollectionCriteria
                                        { 
                                            TypeFullName = typeof(TelmerioDefaultFloor).FullName, 
                                            Sort = "PersonnelName", 
                                            Arguments = findArgs,
                                            WhereClause = "DDSID = ?"
                                        }) as IDataServiceCollection))
				{
                    Container.Add(childTelmerioDefaultFloor);
				}
                TelmerioDefaultFloorCollection.Dispose();

                // Floor mappings use the same DDSID filter and the same argument array as the DES
                // query, and they are added in whatever order the collection returns them.
                foreach(TelmerioFloorMapping childTelmerioFloorMapping in (TelmerioFloorMappingCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioFloorMapping), "DDSID = ?", findArgs) as IDataServiceCollection))
				{
                    Container.Add(childTelmerioFloorMapping);
				}
                TelmerioFloorMappingCollection.Dispose();


                // Load the action data related to this item.
                if (ObjectKey != null)
                {
                    // Only the action-item query sits inside this try. If an ArgumentException or
                    // DataServiceException is caught, Container keeps the three child groups and
                    // any action items added before the failure.
                    try
                    {
                        string whereClause = "SourceID = ? and SourceType = ?";
                        // Both the key's first identifier value and the full class type name are
                        // passed. The numeric ID alone could also match action items whose source
                        // is a different class. For example, a key value of 7 matches only items
                        // with SourceID 7 and a SourceType equal to this object's type name.
                        object[] args = new object[] { ((ObjectIdentifier)ObjectKey).Values[0], ObjectKey.ClassType.FullName };

                        // Attempt to load the action items targeting this object.
                        IDataServiceCollection items = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), whereClause, args) as IDataServiceCollection;

                        // A null result adds no action items and skips Dispose.
                        if (items != null)
                        {
                            // Add the action items to the container.
                            items.LoadContainerOnEnumeration = false;
                            foreach (ActionItem item in items)
                            {
                                Container.Add(item);
                            }

                            // Dispose runs only on the success path. If enumeration throws, the
                            // catch blocks below are reached without disposing the collection.
                            items.Dispose();
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Table may not exist on an old DB so ignore this error.
                    }
                    catch (DataServiceException)
                    {
                        // Table may not exist on an old DB so ignore this error.
                    }
                }
            }
        }

        /// <summary>
        /// A new instance has no stored values, so every getter returns its fallback until a value
        /// is set or loaded.
        /// </summary>
        public TelmerioDDS()
        {
        }
        [UserSelectable(UserSelectableParams.IsValueModifiable)]
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSObjectIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 ObjectID
        {
            get
            {
                Object val = this["ObjectID"];
                if (val == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)val;
            }
        }

        /// <summary>
        /// Name is limited to 100 characters by its persistent attribute and reads as an empty
        /// string when unset.
        /// </summary>
        [UserSelectable(UserSelectableParams.None)]
        [PersistentProperty("Name", DbType.String, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSNameToolTipText")]
        public virtual String Name
        {
            get
            {
                Object val = this["Name"];
                if (val == null)
                {
                    return "";
                }
                return (String)val;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Description is a nullable column of up to 500 characters. A stored null and an unset
        /// slot both read as an empty string.
        /// </summary>
        [UserSelectable(UserSelectableParams.None)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSDescriptionToolTipText")]
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        public virtual String Description
        {
            get
            {
                Object val = this["Description"];
                if (val == null)
                {
                    return "";
                }
                return (String)val;
            }
            set
            {
                this["Description"] = value;
            }
        }

        [UserSelectable(UserSelectableParams.IsValueModifiable)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSGUIDToolTipText")]
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        public virtual Guid GUID
        {
            // When no GUID is stored, the getter builds a new Guid from the fixed literal on each
            // call instead of reading a stored value.
            get
            {
                Object val = this["GUID"];
                if (val == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid)val;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Enabled reads false both when it is explicitly false and when it was never set or is
        /// stored as null.
        /// </summary>
        [UserSelectable(UserSelectableParams.None)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSEnabledToolTipText")]
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)]
        public virtual Boolean Enabled
        {
            get
            {
                Object val = this["Enabled"];
                if (val == null)
                {
                    return false;
                }
                return (Boolean)val;
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// FolderID reads Int32.MinValue when null, so code that checks for a missing folder must
        /// compare against that value.
        /// </summary>
        [UserSelectable(UserSelectableParams.IsValueModifiable)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSFolderIDToolTipText")]
        [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 FolderID
        {
            get
            {
                Object val = this["FolderID"];
                if (val == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)val;
            }
            set
            {
                this["FolderID"] = value;
            }
        }

        /// <summary>
        /// ICDVersion is kept as a string of up to 100 characters and reads as empty when null.
        /// </summary>
        [PersistentProperty("ICDVersion", DbType.String, Size = 100, IsIndex = false)]
        [UserSelectable(UserSelectableParams.None)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSICDVersionToolTipText")]
        public virtual String ICDVersion
        {
            get
            {
                Object val = this["ICDVersion"];
                if (val == null)
                {
                    return "";
                }
                return (String)val;
            }
            set
            {
                this["ICDVersion"] = value;
            }
        }

        /// <summary>
        /// MaxDelayTime reads Int32.MinValue when null, and the range validation accepts the full
        /// Int32 range. A missing value and a stored Int32.MinValue therefore read the same.
        /// </summary>
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSMaxDelayTimeToolTipText")]
        [PersistentProperty("MaxDelayTime", DbType.Int32, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.None)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 MaxDelayTime
        {
            get
            {
                Object val = this["MaxDelayTime"];
                if (val == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)val;
            }
            set
            {
                this["MaxDelayTime"] = value;
            }
        }

        /// <summary>
        /// MaxAuditCount follows the same rule: null reads as Int32.MinValue, and every Int32
        /// passes validation.
        /// </summary>
        [UserSelectable(UserSelectableParams.None)]
        [PersistentProperty("MaxAuditCount", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSMaxAuditCountToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 MaxAuditCount
        {
            get
            {
                Object val = this["MaxAuditCount"];
                if (val == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)val;
            }
            set
            {
                this["MaxAuditCount"] = value;
            }
        }

        /// <summary>
        /// AuditEnabled has a persistent default of false, and its getter also returns false for a
        /// null slot. It is shown as a check box and listed as an extra container item.
        /// </summary>
        [PersistentProperty("AuditEnabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue=false)]
        [UserSelectable(UserSelectableParams.IsExtraContainerItem)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSAuditEnabledToolTipText")]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual Boolean AuditEnabled
        {
            get
            {
                Object val = this["AuditEnabled"];
                if (val == null)
                {
                    return false;
                }
                return (Boolean)val;
            }
            set
            {
                this["AuditEnabled"] = value;
            }
        }

        /// <summary>
        /// AuditDeletedTime is stored as text of up to 100 characters rather than as a date type.
        /// It reads as an empty string when null.
        /// </summary>
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSAuditDeletedTimeToolTipText")]
        [PersistentProperty("AuditDeletedTime", DbType.String, Size = 100, IsIndex = false)]
        [UserSelectable(UserSelectableParams.None)]
        public virtual String AuditDeletedTime
        {
            get
            {
                Object val = this["AuditDeletedTime"];
                if (val == null)
                {
                    return "";
                }
                return (String)val;
            }
            set
            {
                this["AuditDeletedTime"] = value;
            }
        }

        /// <summary>
        /// OnlineStatus is stored in an Int32 column and kept out of audit detail. The setter
        /// stores the enum cast to Int32. The getter unboxes the stored value straight to the enum,
        /// which in C# succeeds when the boxed type matches the enum's underlying type.
        /// </summary>
        [MonitorState]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSOnlineStatusToolTipText")]
        [PersistentProperty("OnlineStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DontAudit)]
        [UserSelectable(UserSelectableParams.None)]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual TelmerioDDSOnlineStatus OnlineStatus
        {
            get
            {
                Object val = this["OnlineStatus"];
                if (val == null)
                {
                    // A null slot is reported as Unknown rather than as any other status.
                    return TelmerioDDSOnlineStatus.Unknown;
                }
                return (TelmerioDDSOnlineStatus)val;
            }
            set
            {
                this["OnlineStatus"] = (Int32)value;
            }
        }

        /// <summary>
        /// PartitionID reads Int32.MinValue when null, the same fallback used by FolderID and the
        /// other integer properties.
        /// </summary>
        [UserSelectable(UserSelectableParams.IsValueModifiable)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSPartitionIDToolTipText")]
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 PartitionID
        {
            get
            {
                Object val = this["PartitionID"];
                if (val == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)val;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Template defaults to false in storage and reads false when null. Like AuditEnabled, it
        /// appears as a check box and an extra container item.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue=false)]
        [ToolTipText(typeof(TelmerioDDS), "TelmerioDDSTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.IsExtraContainerItem)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual Boolean Template
        {
            get
            {
                Object val = this["Template"];
                if (val == null)
                {
                    return false;
                }
                return (Boolean)val;
            }
            set
            {
                this["Template"] = value;
            }
        }
    }
}
