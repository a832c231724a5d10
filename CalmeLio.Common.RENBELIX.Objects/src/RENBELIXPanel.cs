/*
 * Models a panel as a persistent data-service record whose stored fields live behind the object's
 * string indexer, with each getter replacing a null value with a fixed default. Convenience
 * properties build on those fields: time zone and folder keys, parent type, and a monitor state
 * worked out from the Enabled, online, tamper and trouble fields. The lifecycle overrides share
 * the object's Container. Initialize loads existing partitions, zones, keypads and action items
 * into it, and Delete marks partitions, zones and keypads for deletion and adds them before
 * base.Delete runs. Validate fills a missing FolderID before the base validation.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer.Import;
using System.Diagnostics;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.NextGen.Common.SecurityObjects;
namespace CalmeLio.Common.RENBELIX.Objects
{
	/// <summary>
	/// Defines the RENBELIX panel class.This class defines a RENBELIX panel and its properties.
	/// </summary>
	[PersistentClass("RENBELIXPanel", false), DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects"), Guid("210c27c4-302e-43f5-9f18-4f08c2715573")]
	[UserSelectable(UserSelectableParams.QuickSearch), ClassDescription(typeof(RENBELIXPanel), "RENBELIXPanelDescription"), CLSCompliant(false), CacheExempt]
	[LookUpID(typeof(SoftwareHouse.CrossFire.Common.Objects.TimeZone), "TimeZoneName", "TimeZone", "ObjectID", "Name")]
    [ChildCollection("CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition", nameof(ObjectID), nameof(RENBELIXPartition.PanelID), ChildCollectionAccess.AllOperations, 0)]
    [ChildCollection("CalmeLio.Common.RENBELIX.Objects.RENBELIXZone", nameof(ObjectID), nameof(RENBELIXZone.PanelID), ChildCollectionAccess.AllOperations, 0)]
    [ChildCollection("CalmeLio.Common.RENBELIX.Objects.RENBELIXKeypad", nameof(ObjectID), nameof(RENBELIXKeypad.PanelID), ChildCollectionAccess.AllOperations, 0)]
    public class RENBELIXPanel : DataServiceObject, IHardwareObject, SoftwareHouse.CrossFire.Common.ObjectDefinitions.IImportable, SoftwareHouse.CrossFire.Common.DataServiceLayer.Import.IImportable, IDSCPanel, IMaintenanceMode
    {
		#region Convenience

        /// <summary>
        /// A reference to the timezone for the panel.
        /// </summary>
        [PropertyCacheEnabledAttribute("TimeZone")]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelTimeZoneKeyToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public ObjectKey TimeZoneKey
        {
            // Wraps the stored TimeZone id in an ObjectKey for the time zone type, so the
            // selection UI works with a key rather than a raw integer.
            get
            {
                // TimeZone returns int.MinValue when nothing is stored, so this branch covers an
                // unset time zone rather than a real id.
                if (this.TimeZone == int.MinValue)
                {
                    // An unset time zone is reported as the fixed id 26, so callers always receive
                    // a usable key and never a key that carries the sentinel.
                    return new ObjectKey(typeof(SoftwareHouse.CrossFire.Common.Objects.TimeZone), 26);
                }
                else
                {
                    // A stored id passes through unchanged; for example, TimeZone 5 gives a key
                    // whose first value is 5.
                    return new ObjectKey(typeof(SoftwareHouse.CrossFire.Common.Objects.TimeZone), TimeZone);
                }
            }

            // A null key, or a key with no Values, is ignored and TimeZone keeps its previous
            // value; this setter never clears the field.
            set
            {
                if (value != null && ((ObjectIdentifier)value).Values != null)
                {
                    // Only the first key value is used, converted with invariant culture so the
                    // result does not depend on the current locale; a value of 12 or "12" both
                    // store 12, while a non-numeric string makes Convert.ToInt32 throw.
                    TimeZone = Convert.ToInt32(((ObjectIdentifier)value).Values[0], System.Globalization.NumberFormatInfo.InvariantInfo);
                }
            }
        }

        /// <summary>
        /// Based on the data the server sends down the client determines the Monitor State for this object.
        /// </summary>
        [PropertyCacheEnabledAttribute("Enabled, OnlineStatus,TamperStatus,TroubleStatus")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted), MonitorState]
        public RENBELIXPanelStatus MonitorState
        {
            // The checks run in a fixed priority, and the first match wins: disabled, offline,
            // tamper, trouble, any unknown, and finally online.
            get
            {
                // Enabled reads false when nothing is stored, so a panel with no Enabled value
                // always reports Disabled, whatever its other statuses.
                if (!Enabled)
                    return RENBELIXPanelStatus.Disabled;

                // Offline outranks tamper and trouble, so an offline panel that also has a stored
                // tamper flag still shows Offline.
                if (OnlineStatus == RENBELIXPanelOnlineStatus.Offline)
                    return RENBELIXPanelStatus.Offline;

                // Tamper is checked before the unknown test; for example, Tamper combined with an
                // Unknown trouble status reports Tamper, not Unknown.
                if(TamperStatus == RENBELIXPanelTamperStatus.Tamper)
                    return RENBELIXPanelStatus.Tamper;

                if (TroubleStatus == RENBELIXPanelTroubleStatus.Trouble)
                    return RENBELIXPanelStatus.Trouble;

                // This branch is reached only when no definite fault applies. The three status
                // getters return Unknown for null stored values, so a panel whose statuses were
                // never written lands here rather than in Online.
                if(OnlineStatus == RENBELIXPanelOnlineStatus.Unknown || TamperStatus == RENBELIXPanelTamperStatus.Unknown ||
                    TroubleStatus == RENBELIXPanelTroubleStatus.Unknown)
                    return RENBELIXPanelStatus.Unknown;
                    
                // Reached only when none of the checks above matched, so each of the three
                // statuses holds a value other than the ones tested.
                return RENBELIXPanelStatus.Online;
            }
        }

        /// <summary>
        /// This is the ParentObjectKey reference to the parent folder.
        /// </summary>
        [PropertyCacheEnabledAttribute("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        public int ParentObjectID
        {
            // Reads the same stored FolderID, so ParentObjectID and FolderID always agree and
            // writing either changes both.
            get
            {
                return FolderID;
            }
            set
            {
                FolderID = value;
            }
        }
        
        /// <summary>
        /// Returns parent object type.
        /// </summary>
        [PropertyCacheEnabledAttribute("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        public Type ParentObjectType
        {
            get
            {
                // Only a FolderID of exactly -1 yields null. Both 0 and the int.MinValue returned
                // for an unset FolderID still report HardwareFolder as the parent type.
                if (FolderID != -1)
                {
                    return typeof(HardwareFolder);
                }
                return null;
            }
            // Assignments are discarded, because the parent type is always derived from FolderID.
            set { }
        }

        /// <summary>
        /// Reference to the hardware folder this panel is placed in. A value of 0 represents the root folder in the hardware tree.
        /// </summary>
        [PropertyCacheEnabledAttribute("FolderID")]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelHardwareFolderObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey HardwareFolderObjectKey
        {
            get
            {
                // Only positive ids are kept. Zero, negative values and the int.MinValue sentinel
                // for an unset field all collapse to a key with value 0; for example, FolderID 4
                // gives key 4, while an unset FolderID gives key 0.
                if (FolderID > 0)
                {
                    return new ObjectKey(typeof(HardwareFolder), FolderID);
                }
                else
                {
                    return new ObjectKey(typeof(HardwareFolder),0);
                }
            }

            // Writes go straight through the indexer rather than the FolderID property, and they
            // end up with the same effect on the stored field.
            set
            {
                if (value != null)
                {
                    // The first key value is unboxed with a direct (int) cast, so it must already
                    // be a boxed int; a string or a long held in the key would throw
                    // InvalidCastException instead of being converted, unlike the TimeZoneKey
                    // setter.
                    if(((ObjectIdentifier)value).Values != null)
                        this["FolderID"] = (int)((ObjectIdentifier)value).Values[0];
                    else
                        this["FolderID"] = 0 /*no key supplied so default to root object*/;
                }
                else
                    this["FolderID"] = 0 /*no key supplied so default to root object*/; 
            }
        }
        
        /// <summary>
        /// A convenience method to return the name of the current RENBELIX panel.
        /// </summary>
        public override String ToString()
		{
			// Name returns an empty string when unset, so ToString never returns null.
			return Name;
		}

        #endregion

        #region Standard Methods
        /// <summary>
        /// The validation routine for the RENBELIX panel. It ensures a folderId is set before the base validation runs.
        /// </summary>
        protected override void Validate()
        {
            //We want to allow the panel to be created without a folder so lets just set it to root if not set
            if(this["FolderID"] == null)
            {
                // The raw indexer value is tested, because the FolderID getter never returns null.
                // All hardware folders are fetched with an empty filter, and the ObjectID of the
                // first element returned is used. If the collection is empty, FolderID stays null.
                IDataServiceCollection folders = ClientServerConnection.Instance.FindCollection(typeof(SoftwareHouse.CrossFire.Common.Objects.HardwareFolder), "") as IDataServiceCollection;
                if (folders.Count > 0)
                    this["FolderID"] = folders[0]["ObjectID"];
            }
            // Runs after the folder default is filled, so the base validation sees the FolderID
            // assigned above.
            base.Validate();
        }

        /// <summary>
        /// This methods initializes the RENBELIX panel and, when requested, loads its partitions, zones, keypads and action items
        /// into the container.
        /// </summary>
        /// <param name="loadContainer">A flag indicating if the container should be loaded with the associated objects.</param>
        protected override void Initialize(bool loadContainer)
        {
            // A new panel only gets its two flags initialised and then returns, skipping every
            // lookup whatever the value of loadContainer.
            if (State == ObjectState.New)
            {
                this["IsGettingRENBELIXPartition"] = false;
                Template = false;
                return;
            }

            // For an existing panel, nothing is loaded unless the caller asks for it, so the
            // Container stays as it was.
            if (loadContainer)
            {
                // This single-element array binds the ? placeholder in the three PanelID queries
                // below to this panel's ObjectID.
                object[] values = { this.ObjectID };
                // Partitions whose PanelID matches this panel are added to the Container. The
                // collection is disposed inside the non-empty branch, after its items have been
                // added.
                IDataServiceCollection renbelixPartitions            = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), "PanelID = ?", values) as IDataServiceCollection;
                if (renbelixPartitions != null && renbelixPartitions.Count > 0)
                {
                    // Each child is added to the Container individually, so it travels with the
                    // panel object when the Container is used.
                    foreach (RENBELIXPartition partition in renbelixPartitions)
                    {
                        Container.Add(partition);
                    }
                    renbelixPartitions.Dispose();
                }

                // Zones use the same PanelID filter and the same add-then-dispose pattern as the
                // partitions.
                IDataServiceCollection renbelixZones            = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXZone), "PanelID = ?", values) as IDataServiceCollection;
                if (renbelixZones != null && renbelixZones.Count > 0)
                {
                    foreach (RENBELIXZone zone in renbelixZones)
                    {
                        Container.Add(zone);
                    }
                    renbelixZones.Dispose();
                }

                // Keypads follow the same pattern, and they are the last of the three
                // PanelID-based child types.
                IDataServiceCollection keypads            = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXKeypad), "PanelID = ?", values) as IDataServiceCollection;
                if (keypads != null && keypads.Count > 0)
                {
                    foreach (RENBELIXKeypad keypad in keypads)
                    {
                        Container.Add(keypad);
                    }
                    keypads.Dispose();
                }

                // Action items are matched on the panel's key, not on PanelID, so this step is
                // skipped when the object has no ObjectKey.
                if (ObjectKey != null)
                {
                    // An ArgumentException or DataServiceException raised while looking up action
                    // items is swallowed. Partitions, zones and keypads already in the Container
                    // stay there, along with any action items added before the failure.
                    try
                    {
                        string valuesInString = "SourceID = ? and SourceType = ?";
                        // SourceID is the first value of the panel's key, and SourceType is the
                        // full name of the key's class type; for a key with value 7, the array
                        // holds 7 followed by that type name.
                        object[] valuesArray = { (int)((ObjectIdentifier)ObjectKey).Values[0], ObjectKey.ClassType.FullName };
                        IDataServiceCollection actionItems = ClientServerConnection.Instance.FindCollection(typeof(SoftwareHouse.CrossFire.Common.Objects.ActionItem),
                            valuesInString, valuesArray) as IDataServiceCollection;
                        if (actionItems != null)
                        {
                            // Container loading on enumeration is switched off before the foreach,
                            // so that enumeration runs with that loading disabled while the items
                            // are added.
                            actionItems.LoadContainerOnEnumeration = false;
                            foreach (SoftwareHouse.CrossFire.Common.Objects.ActionItem actionItem in actionItems)
                            {
                                Container.Add(actionItem);
                            }
                            actionItems.Dispose();
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (DataServiceException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// This methods deletes the child objects of a RENBELIX panel before deleting the panel itself.
        /// </summary>
        protected override void Delete()
        {
            // Children are gathered before the panel itself is deleted; any exception inside this
            // block is traced and then rethrown.
            try
            {
                // The same filter string and value array serve all three child queries, binding
                // PanelID to this panel's ObjectID.
                string renbelixSearchString = "PanelID = ? ";
                object[] values = { this.ObjectID };

                // Unlike Initialize, there is no Count check, so an empty result still reaches
                // Dispose; each partition is flagged for deletion and added to the Container.
                IDataServiceCollection partitions = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), renbelixSearchString, values) as IDataServiceCollection;
                if (partitions != null)
                {
                    foreach(IDataServiceObject partition in partitions)
                    {
                        // The flag is set before the object goes into the Container, so it is
                        // already marked when base.Delete later runs.
                        partition.MarkForDeletion = true;
                        Container.Add(partition);
                    }
                    partitions.Dispose();
                }

                // Zones are marked and queued in the same way as the partitions.
                IDataServiceCollection zones                = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXZone), renbelixSearchString, values) as IDataServiceCollection;
                if(zones != null)
                {
                    foreach(IDataServiceObject zone in zones)
                    {
                        zone.MarkForDeletion = true;
                        Container.Add(zone);
                    }
                    zones.Dispose();
                }

                // Keypads are marked and queued last, using the same pattern.
                IDataServiceCollection keypads              = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXKeypad), renbelixSearchString, values) as IDataServiceCollection;
                if (keypads != null)
                {
                    foreach (IDataServiceObject keypad in keypads)
                    {
                        keypad.MarkForDeletion = true;
                        Container.Add(keypad);
                    }
                    keypads.Dispose();
                }

                // Must stay after the three child loops, because the partitions, zones and keypads
                // need to be in the Container, marked for deletion, before the base delete runs.
                base.Delete();

            }
            catch (Exception e)
            {
                // Exceptions are written to the trace and then rethrown, so the caller sees the
                // failure.
                Trace.WriteLine(e.ToString());
                // The bare throw keeps the original exception and its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Prepares the container for the maintenance mode view. Nothing needs to be cleaned for a RENBELIX panel.
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
        }
        #endregion

        #region Persistent Properties

        /// <summary>
        /// The unique identifier of the panel.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                    return int.MinValue;
                return (int)value;
            }
        }

        /// <summary>
        /// The name of the panel.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelNameToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        public virtual string Name
        {
            get
            {
                // A null stored name reads as an empty string, and ToString relies on that.
                object value = this["Name"];
                if (value == null)
                    return "";
                return (string)value;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// The description of the panel.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                    return "";
                return (string)value;
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// The global identifier of the panel.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                    return Guid.Empty;
                return (Guid)value;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Indicates whether the panel is enabled.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        public virtual bool Enabled
        {
            get
            {
                // The false default makes MonitorState report Disabled for any panel without a
                // stored Enabled value.
                object value = this["Enabled"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// The identifier of the hardware folder holding the panel.
        /// </summary>
        [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelFolderIDToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int FolderID
        {
            get
            {
                // Unset reads as int.MinValue. HardwareFolderObjectKey maps that to 0, while
                // ParentObjectType still reports HardwareFolder for it.
                object value = this["FolderID"];
                if (value == null)
                    return int.MinValue;
                return (int)value;
            }
            set
            {
                this["FolderID"] = value;
            }
        }

        /// <summary>
        /// The system version reported by the panel.
        /// </summary>
        [PersistentProperty("SystemVersion", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelSystemVersionToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        public virtual string SystemVersion
        {
            get
            {
                object value = this["SystemVersion"];
                if (value == null)
                    return "";
                return (string)value;
            }
            set
            {
                this["SystemVersion"] = value;
            }
        }

        /// <summary>
        /// The serial port number used to reach the panel.
        /// </summary>
        [PersistentProperty("ComPortNumber", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelComPortNumberToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ComPortNumber
        {
            get
            {
                // The default of 1 matches the lower bound of the range validation on this
                // property, so an unset port never reads below the allowed range.
                object value = this["ComPortNumber"];
                if (value == null)
                    return 1;
                return (int)value;
            }
            set
            {
                this["ComPortNumber"] = value;
            }
        }

        /// <summary>
        /// The baud rate of the serial connection.
        /// </summary>
        [PersistentProperty("BaudRate", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelBaudRateToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int BaudRate
        {
            get
            {
                // An unset baud rate reads as 9600.
                object value = this["BaudRate"];
                if (value == null)
                    return 9600;
                return (int)value;
            }
            set
            {
                this["BaudRate"] = value;
            }
        }

        /// <summary>
        /// The identifier of the time zone of the panel.
        /// </summary>
        [PersistentProperty("TimeZone", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int TimeZone
        {
            get
            {
                // int.MinValue is the sentinel that TimeZoneKey tests for before substituting its
                // own default id.
                object value = this["TimeZone"];
                if (value == null)
                    return int.MinValue;
                return (int)value;
            }
            set
            {
                this["TimeZone"] = value;
            }
        }

        /// <summary>
        /// The identifier of the time zone of the panel.
        /// </summary>
        [PropertyCacheEnabledAttribute("TimeZone")]
        public virtual int TimeZoneID
        {
            get
            {
                // TimeZoneID has no persistence attribute of its own; it reads and writes the same
                // stored TimeZone field.
                return TimeZone;
            }
            set
            {
                TimeZone = value;
            }
        }

        /// <summary>
        /// The kind of connection used to reach the panel.
        /// </summary>
        [PersistentProperty("PortType", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelRENBELIXPortTypeToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual RENBELIXPortType PortType
        {
            get
            {
                // The field is stored as an int and cast back to the enum here; an unset port type
                // reads as Serial.
                object value = this["PortType"];
                if (value == null)
                    return RENBELIXPortType.Serial;
                return (RENBELIXPortType)value;
            }
            set
            {
                // The enum is cast to int before storing, so the indexer holds the integer form
                // declared for the column.
                this["PortType"] = (int)value;
            }
        }

        /// <summary>
        /// The network address of the panel.
        /// </summary>
        [PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        public virtual string IPAddress
        {
            get
            {
                // An unset address reads as an empty string, never null.
                object value = this["IPAddress"];
                if (value == null)
                    return "";
                return (string)value;
            }
            set
            {
                this["IPAddress"] = value;
            }
        }

        /// <summary>
        /// The TCP port of the panel.
        /// </summary>
        [PersistentProperty("TCPPort", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelTCPPortToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int TCPPort
        {
            get
            {
                // The default of 1 matches the lower bound of the range validation.
                object value = this["TCPPort"];
                if (value == null)
                    return 1;
                return (int)value;
            }
            set
            {
                this["TCPPort"] = value;
            }
        }

        /// <summary>
        /// The delay used for automatic time synchronization.
        /// </summary>
        [PersistentProperty("AutoTimeDelay", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelAutoTimeDelayToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int AutoTimeDelay
        {
            get
            {
                // The default of 1 also matches the validated lower bound.
                object value = this["AutoTimeDelay"];
                if (value == null)
                    return 1;
                return (int)value;
            }
            set
            {
                this["AutoTimeDelay"] = value;
            }
        }

        /// <summary>
        /// The time of the last synchronization, stored in UTC.
        /// </summary>
        [PersistentProperty("LastSynchronizeTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelLastSynchronizeTimeToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        public virtual DateTime LastSynchronizeTime
        {
            get
            {
                // An unset time reads as PlatformValues.MinDate rather than DateTime.MinValue.
                object value = this["LastSynchronizeTime"];
                if (value == null)
                    return PlatformValues.MinDate;
                return (DateTime)value;
            }
            set
            {
                // Values are converted to UTC before storing, to match the declared DateTimeKind.
                // A Utc value is unchanged, while Local and Unspecified values are shifted from
                // the machine's local zone; for example, 10:00 local at UTC+2 is stored as 08:00.
                value = value.ToUniversalTime();
                this["LastSynchronizeTime"] = value;
            }
        }

        /// <summary>
        /// The communication status of the panel.
        /// </summary>
        [PersistentProperty("CommnicationStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "CommnicationStatusToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        public virtual RENBELIXPanelCommunicationStatus CommnicationStatus
        {
            get
            {
                // The indexer key must match the name in the PersistentProperty attribute exactly,
                // spelling included, or reads and writes would go to a different field. An unset
                // value reads as Unknown.
                object value = this["CommnicationStatus"];
                if (value == null)
                    return RENBELIXPanelCommunicationStatus.Unknown;
                return (RENBELIXPanelCommunicationStatus)value;
            }
            set
            {
                this["CommnicationStatus"] = (int)value;
            }
        }

        /// <summary>
        /// The online status of the panel.
        /// </summary>
        [PersistentProperty("OnlineStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "OnlineStatusToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        public virtual RENBELIXPanelOnlineStatus OnlineStatus
        {
            get
            {
                // Unknown for an unset value feeds directly into MonitorState's unknown branch.
                object value = this["OnlineStatus"];
                if (value == null)
                    return RENBELIXPanelOnlineStatus.Unknown;
                return (RENBELIXPanelOnlineStatus)value;
            }
            set
            {
                // The value is stored as an int, like the other status enums.
                this["OnlineStatus"] = (int)value;
            }
        }

        /// <summary>
        /// The trouble status of the panel.
        /// </summary>
        [PersistentProperty("TroubleStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelTroubleStatusToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        public virtual RENBELIXPanelTroubleStatus TroubleStatus
        {
            get
            {
                // An unset value reads as Unknown. MonitorState checks Trouble only after offline
                // and tamper.
                object value = this["TroubleStatus"];
                if (value == null)
                    return RENBELIXPanelTroubleStatus.Unknown;
                return (RENBELIXPanelTroubleStatus)value;
            }
            set
            {
                this["TroubleStatus"] = (int)value;
            }
        }

        /// <summary>
        /// The tamper status of the panel.
        /// </summary>
        [PersistentProperty("TamperStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelTamperStatusToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        public virtual RENBELIXPanelTamperStatus TamperStatus
        {
            get
            {
                // An unset value reads as Unknown, and tamper outranks trouble in MonitorState.
                object value = this["TamperStatus"];
                if (value == null)
                    return RENBELIXPanelTamperStatus.Unknown;
                return (RENBELIXPanelTamperStatus)value;
            }
            set
            {
                this["TamperStatus"] = (int)value;
            }
        }

        /// <summary>
        /// The alarm status of the panel.
        /// </summary>
        [PersistentProperty("AlarmStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelAlarmStatusToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        public virtual RENBELIXPanelAlarmStatus AlarmStatus
        {
            get
            {
                // AlarmStatus is stored alongside the other statuses, but MonitorState does not
                // read it.
                object value = this["AlarmStatus"];
                if (value == null)
                    return RENBELIXPanelAlarmStatus.Unknown;
                return (RENBELIXPanelAlarmStatus)value;
            }
            set
            {
                this["AlarmStatus"] = (int)value;
            }
        }

        /// <summary>
        /// The stored status of the panel.
        /// </summary>
        [PersistentProperty("PanelStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelPanelStatusToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Value | NoAuditDetailAttributeOptions.Restricted)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual RENBELIXPanelStatus PanelStatus
        {
            get
            {
                // This stored value uses the same enum as MonitorState, yet the two are
                // independent, because MonitorState never reads PanelStatus.
                object value = this["PanelStatus"];
                if (value == null)
                    return RENBELIXPanelStatus.Unknown;
                return (RENBELIXPanelStatus)value;
            }
            set
            {
                this["PanelStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Indicates whether the panel is a template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        public virtual bool Template
        {
            get
            {
                // Initialize writes false here for new panels, so a new panel never starts out as
                // a template.
                object value = this["Template"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Indicates whether the partitions of the panel are being retrieved.
        /// </summary>
        [PersistentProperty("IsGettingRENBELIXPartition", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelIsGettingRENBELIXPartitionToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        public virtual bool IsGettingRENBELIXPartition
        {
            get
            {
                // Initialize sets this flag to false for new panels, and a null stored value also
                // reads as false.
                object value = this["IsGettingRENBELIXPartition"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["IsGettingRENBELIXPartition"] = value;
            }
        }

        /// <summary>
        /// The global identifier of the client visual keypad.
        /// </summary>
        [PersistentProperty("ClientVisualKeyPadGUID", DbType.Guid, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelClientVisualKeyPadGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        public virtual Guid ClientVisualKeyPadGUID
        {
            get
            {
                // An unset value reads as Guid.Empty.
                object value = this["ClientVisualKeyPadGUID"];
                if (value == null)
                    return Guid.Empty;
                return (Guid)value;
            }
            set
            {
                this["ClientVisualKeyPadGUID"] = value;
            }
        }

        /// <summary>
        /// The partition identifier of the panel.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelPartitionIDToolTipText")]
        [Configurable((ConfigurableParams)2)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                // The getter falls back to int.MinValue for a null value, which is separate from
                // the DefaultValue of 1 declared in the attribute.
                object value = this["PartitionID"];
                if (value == null)
                    return int.MinValue;
                return (int)value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// The stored password of the panel.
        /// </summary>
        [PersistentProperty("Password", DbType.Binary, Size = 1024, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelPasswordToolTipText")]
        [UserSelectable(UserSelectableParams.CreateOnly)]
        public virtual byte[] Password
        {
            get
            {
                // There is no fallback here, so an unset password is returned as null rather than
                // an empty array.
                return (byte[])this["Password"];
            }
            set
            {
                this["Password"] = value;
            }
        }

        /// <summary>
        /// Indicates whether the panel is in maintenance mode.
        /// </summary>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                // An unset value reads as false, matching the attribute's DefaultValue.
                object value = this["MaintenanceMode"];
                if (value == null)
                    return false;
                return (bool)value;
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        }

        /// <summary>
        /// The identifier of the operator who last modified the panel.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, IsIndex = false)]
        public virtual int LastModifiedByID
        {
            get
            {
                // An unset value reads as 0 rather than the int.MinValue sentinel that the other
                // integer ids use.
                object value = this["LastModifiedByID"];
                if (value == null)
                    return 0;
                return (int)value;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Indicates whether the panel is synchronized automatically.
        /// </summary>
        [PersistentProperty("IsAutoSync", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelIsAutoSyncToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool IsAutoSync
        {
            get
            {
                // An unset value reads as true, matching the attribute's DefaultValue of true.
                object value = this["IsAutoSync"];
                if (value == null)
                    return true;
                return (bool)value;
            }
            set
            {
                this["IsAutoSync"] = value;
            }
        }

        /// <summary>
        /// Indicates whether unused objects are removed during synchronization.
        /// </summary>
        [PersistentProperty("IsRemoveUnused", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(RENBELIXPanel), "RENBELIXPanelIsRemoveUnusedToolTipText")]
        [UserSelectable(UserSelectableParams.QuickSearch)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool IsRemoveUnused
        {
            get
            {
                // An unset value also reads as true, consistent with the declared DefaultValue.
                object value = this["IsRemoveUnused"];
                if (value == null)
                    return true;
                return (bool)value;
            }
            set
            {
                this["IsRemoveUnused"] = value;
            }
        }
        #endregion
    }
}
