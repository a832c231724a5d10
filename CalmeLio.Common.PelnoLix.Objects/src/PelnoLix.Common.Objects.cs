using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.CrossFire.Common.Objects;


namespace CalmeLio.Common.PelnoLix.Objects
{
	#region TelmerioAllowedFloor

	/// <summary>
	/// This interface defines the business rules for the TelmerioAllowedFloor
	/// </summary>
	/// <remarks>
	/// Use this interface to customize current TelmerioAllowedFloor by extending it. 
	/// You can extend not only the object, but also the controls and the forms 
	/// that use this badge.
	/// </remarks>
	public interface ITelmerioAllowedFloor : IObject, IDataServiceObject
	{
		/// <summary>
		/// DEC ID
		/// </summary>
		int DECID { get; set; }

		/// <summary>
		/// Allowed Floor
		/// </summary>
		int AllowedFloor { get; set; }

		/// <summary>
		/// Door Type
		/// </summary>
		TelmerioDoorType DoorType { get; set; }

	}
	#endregion

	#region TelmerioAudit

	/// <summary>
	/// This interface defines the business rules for the TelmerioAudit
	/// </summary>
	/// <remarks>
	/// Use this interface to customize current TelmerioAudit by extending it. 
	/// You can extend not only the object, but also the controls and the forms 
	/// that use this badge.
	/// </remarks>
	public interface ITelmerioAudit : IObject, IDataServiceObject
	{
		/// <summary>
		/// Name
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// GUID
		/// </summary>
		Guid GUID { get; set; }

		/// <summary>
		/// DDS ID
		/// </summary>
		int DDSID { get; set; }

		/// <summary>
		/// Active Time
		/// </summary>
		DateTime ActiveTime { get; set; }

		/// <summary>
		/// Group ID
		/// </summary>
		int GroupID { get; set; }

		/// <summary>
		/// Personnel Name
		/// </summary>
		string PersonnelName { get; set; }

		/// <summary>
		/// Personnel ID
		/// </summary>
		int PersonnelID { get; set; }

		/// <summary>
		/// DEC IP Address
		/// </summary>
		string DECIPAddress { get; set; }

		/// <summary>
		/// Car ID
		/// </summary>
		int CarID { get; set; }

		/// <summary>
		/// Floor Number
		/// </summary>
		int FloorNumber { get; set; }

		/// <summary>
		/// Direction Designation
		/// </summary>
		FaultCode DirectionDesignation { get; set; }

		/// <summary>
		/// Door Requested
		/// </summary>
		TelmerioDoorType DoorRequested { get; set; }

		/// <summary>
		/// Partition ID
		/// </summary>
		int PartitionID { get; set; }

	}
	#endregion

	#region TelmerioDDS

	/// <summary>
	/// This interface defines the business rules for the TelmerioDDS
	/// </summary>
	/// <remarks>
	/// Use this interface to customize current TelmerioDDS by extending it. 
	/// You can extend not only the object, but also the controls and the forms 
	/// that use this badge.
	/// </remarks>
	public interface ITelmerioDDS : IObject, IDataServiceObject
	{
		/// <summary>
		/// Name
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// GUID
		/// </summary>
		Guid GUID { get; set; }

		/// <summary>
		/// Enabled
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// Folder ID
		/// </summary>
		int FolderID { get; set; }

		/// <summary>
		/// ICD Version
		/// </summary>
		string ICDVersion { get; set; }

		/// <summary>
		/// Max Delay Time
		/// </summary>
		int MaxDelayTime { get; set; }

		/// <summary>
		/// Max Audit Count
		/// </summary>
		int MaxAuditCount { get; set; }

		/// <summary>
		/// Audit Enabled
		/// </summary>
		bool AuditEnabled { get; set; }

		/// <summary>
		/// Online Status
		/// </summary>
		TelmerioDDSOnlineStatus OnlineStatus { get; set; }

		/// <summary>
		/// Audit Deleted Time
		/// </summary>
		string AuditDeletedTime { get; set; }

		/// <summary>
		/// Partition ID
		/// </summary>
		int PartitionID { get; set; }

		/// <summary>
		/// Template
		/// </summary>
		bool Template { get; set; }

	}
	#endregion

	#region TelmerioDEC

	/// <summary>
	/// This interface defines the business rules for the TelmerioDEC
	/// </summary>
	/// <remarks>
	/// Use this interface to customize current TelmerioDEC by extending it. 
	/// You can extend not only the object, but also the controls and the forms 
	/// that use this badge.
	/// </remarks>
	public interface ITelmerioDEC : IObject, IDataServiceObject
	{
		/// <summary>
		/// Name
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// GUID
		/// </summary>
		Guid GUID { get; set; }

		/// <summary>
		/// Enabled
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// Parent ID
		/// </summary>
		int ParentID { get; set; }

		/// <summary>
		/// Reader ID
		/// </summary>
		int ReaderID { get; set; }

		/// <summary>
		/// IP Address
		/// </summary>
		string IPAddress { get; set; }

		/// <summary>
		/// Operation Mode
		/// </summary>
		int OperationMode { get; set; }

		/// <summary>
		/// Online Status
		/// </summary>
		TelmerioOnlineStatus OnlineStatus { get; set; }

		/// <summary>
		/// Send To Journal
		/// </summary>
		bool SendToJournal { get; set; }

		/// <summary>
		/// Send To Audit
		/// </summary>
		bool SendToAudit { get; set; }

		/// <summary>
		/// Edit Mode
		/// </summary>
		bool IsEdit { get; set; }

		/// <summary>
		/// Partition ID
		/// </summary>
		int PartitionID { get; set; }

		/// <summary>
		/// Template
		/// </summary>
		bool Template { get; set; }

	}
	#endregion

	#region TelmerioDES

	/// <summary>
	/// This interface defines the business rules for the TelmerioDES
	/// </summary>
	/// <remarks>
	/// Use this interface to customize current TelmerioDES by extending it. 
	/// You can extend not only the object, but also the controls and the forms 
	/// that use this badge.
	/// </remarks>
	public interface ITelmerioDES : IObject, IDataServiceObject
	{
		/// <summary>
		/// Name
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// GUID
		/// </summary>
		Guid GUID { get; set; }

		/// <summary>
		/// Enabled
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// DDS ID
		/// </summary>
		int DDSID { get; set; }

		/// <summary>
		/// Folder ID
		/// </summary>
		int FolderID { get; set; }

		/// <summary>
		/// DES Type
		/// </summary>
		int DESType { get; set; }

		/// <summary>
		/// Primary IP Address
		/// </summary>
		string PrimaryIPAddress { get; set; }

		/// <summary>
		/// Second IP Address
		/// </summary>
		string SecondIPAddress { get; set; }

		/// <summary>
		/// Current IP Address
		/// </summary>
		string CurrentIPAddress { get; set; }

		/// <summary>
		/// Total Segment Count
		/// </summary>
		int TotalSegmentCount { get; set; }

		/// <summary>
		/// Segment Enabled
		/// </summary>
		bool SegmentEnabled { get; set; }

		/// <summary>
		/// Online Status
		/// </summary>
		TelmerioOnlineStatus OnlineStatus { get; set; }

		/// <summary>
		/// Segment Operation
		/// </summary>
		SegmentOperation SegmentOperation { get; set; }

		/// <summary>
		/// Partition ID
		/// </summary>
		int PartitionID { get; set; }

		/// <summary>
		/// Segment Read Only
		/// </summary>
		bool SegmentReadOnly { get; set; }

		/// <summary>
		/// Segment Active
		/// </summary>
		bool SegmentActive { get; set; }

		/// <summary>
		/// Template
		/// </summary>
		bool Template { get; set; }

	}
	#endregion

	#region TelmerioDefaultFloor

	/// <summary>
	/// This interface defines the business rules for the TelmerioDefaultFloor
	/// </summary>
	/// <remarks>
	/// Use this interface to customize current TelmerioDefaultFloor by extending it. 
	/// You can extend not only the object, but also the controls and the forms 
	/// that use this badge.
	/// </remarks>
	public interface ITelmerioDefaultFloor : IObject, IDataServiceObject
	{
		/// <summary>
		/// DDS ID
		/// </summary>
		int DDSID { get; set; }

		/// <summary>
		/// Personnel ID
		/// </summary>
		int PersonnelID { get; set; }

		/// <summary>
		/// Personnel Name
		/// </summary>
		string PersonnelName { get; set; }

		/// <summary>
		/// Default Floor
		/// </summary>
		int DefaultFloor { get; set; }

		/// <summary>
		/// Door Type
		/// </summary>
		TelmerioDoorType DoorType { get; set; }

		/// <summary>
		/// Partition ID
		/// </summary>
		int PartitionID { get; set; }

		/// <summary>
		/// TD20
		/// </summary>
		bool TD20 { get; set; }

		/// <summary>
		/// TD40
		/// </summary>
		bool TD40 { get; set; }

		/// <summary>
		/// VIP
		/// </summary>
		bool VIP { get; set; }

		/// <summary>
		/// Vertigo
		/// </summary>
		bool Vertigo { get; set; }

		/// <summary>
		/// Split Group Operation
		/// </summary>
		bool SplitGroupOperation { get; set; }

		/// <summary>
		/// CIM Override
		/// </summary>
		bool CIMOverride { get; set; }

	}
	#endregion

	#region TelmerioFloorMapping

	/// <summary>
	/// This interface defines the business rules for the TelmerioFloorMapping
	/// </summary>
	/// <remarks>
	/// Use this interface to customize current TelmerioFloorMapping by extending it. 
	/// You can extend not only the object, but also the controls and the forms 
	/// that use this badge.
	/// </remarks>
	public interface ITelmerioFloorMapping : IObject, IDataServiceObject
	{
		/// <summary>
		/// GUID
		/// </summary>
		Guid GUID { get; set; }

		/// <summary>
		/// DDS ID
		/// </summary>
		int DDSID { get; set; }

		/// <summary>
		/// Telmerio Floor Number
		/// </summary>
		int TelmerioFloorNumber { get; set; }

		/// <summary>
		/// Floor ID
		/// </summary>
		int FloorID { get; set; }

		/// <summary>
		/// Elevator ID
		/// </summary>
		int ElevatorID { get; set; }

		/// <summary>
		/// ElevatorGroup ID
		/// </summary>
		int ElevatorGroupID { get; set; }

		/// <summary>
		/// Door Type
		/// </summary>
		TelmerioDoorType DoorType { get; set; }

	}
	#endregion
	#region TelmerioSegment

	/// <summary>
	/// This interface defines the business rules for the TelmerioSegment
	/// </summary>
	/// <remarks>
	/// Use this interface to customize current TelmerioSegment by extending it. 
	/// You can extend not only the object, but also the controls and the forms 
	/// that use this badge.
	/// </remarks>
	public interface ITelmerioSegment : IObject, IDataServiceObject
	{
		/// <summary>
		/// GUID
		/// </summary>
		Guid GUID { get; set; }

		/// <summary>
		/// DES ID
		/// </summary>
		int DESID { get; set; }

		/// <summary>
		/// Telmerio Floor List
		/// </summary>
		string TelmerioFloorList { get; set; }

		/// <summary>
		/// Segment Number
		/// </summary>
		int SegmentNumber { get; set; }

	}
	#endregion

	#region Enums

	/// <summary>
	/// Telmerio API Error
	/// </summary>
	public enum FaultCode
	{
		/// <summary>
		/// Not Available
		/// </summary>
		[EnumMember]
		NA = 0,
		/// <summary>
		/// Floor is not in the list of floors served.
		/// </summary>
		[EnumMember]
		NotInFloorsServed = 1,
		/// <summary>
		/// Service not authorized from boarding floor.
		/// </summary>
		[EnumMember]
		NotAuthorized = 2,
		/// <summary>
		/// Requested floors are in different segments.
		/// </summary>
		[EnumMember]
		InterSegment = 3,
		/// <summary>
		/// No service to the floor
		/// </summary>
		[EnumMember]
		NoServiceToFloor = 4,
		/// <summary>
		/// No service from the floor
		/// </summary>
		[EnumMember]
		NoServiceFromFloor = 5,
		/// <summary>
		/// Special destination is assigned to this floor.
		/// </summary>
		[EnumMember]
		DestinationRequestToFloor = 6,
		/// <summary>
		/// Service not authorized from upper lobby.
		/// </summary>
		[EnumMember]
		NotAllowedUpperLobby = 7,
		/// <summary>
		/// Service not authorized from lower lobby
		/// </summary>
		[EnumMember]
		NotAllowedLowerLobby = 8,
		/// <summary>
		/// Invalid credential.
		/// </summary>
		[EnumMember]
		InvalidCredential = 9,
		/// <summary>
		/// Timeout occurred.
		/// </summary>
		[EnumMember]
		TimeoutOccurred = 10,
		/// <summary>
		/// Request not in its serviceable segment.
		/// </summary>
		[EnumMember]
		UnknownError = 11,
		/// <summary>
		/// Car assignment timeout.
		/// </summary>
		[EnumMember]
		CarAssignmentTimeout = 12,
		/// <summary>
		/// Transaction preempted.
		/// </summary>
		[EnumMember]
		TransactionPreempted = 13,
	}

	/// <summary>
	/// Door Type
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects")]
	public enum TelmerioDoorType
	{
		/// <summary>
		/// Front Operation
		/// </summary>
		[EnumMember]
		Front = 0,
		/// <summary>
		/// Rear Operation
		/// </summary>
		[EnumMember]
		Rear = 1,
	}

	/// <summary>
	/// Elevator Control System's Online Status
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects")]
	public enum TelmerioDDSOnlineStatus
	{
		/// <summary>
		/// Unknown
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// ECS Communication - DDS Disabled
		/// </summary>
		[EnumMember]
		DDSDisabled = 1,
		/// <summary>
		/// Online
		/// </summary>
		[EnumMember]
		Online = 2,
		/// <summary>
		/// Offline
		/// </summary>
		[EnumMember]
		Offline = 3,
	}

	/// <summary>
	/// Devices Controller's Online Status
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects")]
	public enum TelmerioOnlineStatus
	{
		/// <summary>
		/// Unknown
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// Online
		/// </summary>
		[EnumMember]
		Online = 1,
		/// <summary>
		/// Offline
		/// </summary>
		[EnumMember]
		Offline = 2,
	}

	/// <summary>
	/// Segment Operation
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects")]
	public enum SegmentOperation
	{
		/// <summary>
		/// None
		/// </summary>
		[EnumMember]
		None = 0,
		/// <summary>
		/// Request
		/// </summary>
		[EnumMember]
		Request = 1,
		/// <summary>
		/// Update
		/// </summary>
		[EnumMember]
		Update = 2,
		/// <summary>
		/// Downloaded
		/// </summary>
		[EnumMember]
		Downloaded = 3,
	}

	#endregion

	#region Domain classes

	#region TelmerioFloorMapping

	/// <summary>
	/// This class contains all business rules that are defined for TelmerioFloorMapping
	/// </summary>
	[ClassDescription(typeof(TelmerioFloorMapping), "TelmerioFloorMappingDescription"), DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects"), UserSelectable(UserSelectableParams.DoNotShow), Guid("8d644b28-5470-40c0-9e52-f02cd6a71978"), PersistentClass("TelmerioFloorMapping", false)]
	public class TelmerioFloorMapping : DataServiceObject, ITelmerioFloorMapping
	{
		#region Constructors

		/// <summary>
		/// Constructs a new TelmerioFloorMapping object
		/// </summary>
		public TelmerioFloorMapping()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Elevator
		/// </summary>
		[NoAuditDetail(NoAuditDetailAttributeOptions.Change | NoAuditDetailAttributeOptions.CreateOrDelete | NoAuditDetailAttributeOptions.NotSpecified), UserSelectable(UserSelectableParams.DoNotShow), UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false), PropertyCacheEnabled("ElevatorID"), Configurable(ConfigurableParams.ShowInConfigOption), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingElevatorKeyToolTipText")]
		public virtual ObjectKey ElevatorKey
		{
			// A missing ElevatorID yields a key built on 0, not on int.MinValue as the ElevatorID
			// getter returns, so "no elevator" reads as 0 through the key and as int.MinValue
			// through the ID.
			get {return new ObjectKey(typeof(Elevator), this["ElevatorID"] == null ? 0 : this["ElevatorID"]);}
			// Only the first value of the key is kept and it must be a boxed int; a key whose
			// Values is not an object array, or whose first value is not an int, throws here
			// instead of being ignored.
			set {ElevatorID = (int)((object[])value.Values)[0];}
		}

		/// <summary>
		/// Elevator Group
		/// </summary>
		[UserSelectable(UserSelectableParams.DoNotShow), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingElevatorNameToolTipText"), UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false), PropertyCacheEnabled("ElevatorGroupID")]
		public virtual ObjectKey ElevatorGroupKey
		{
			// A missing ElevatorGroupID gives a Group key on 0, while ElevatorGroupID itself
			// returns int.MinValue for the same empty field.
			get {return new ObjectKey(typeof(Group), this["ElevatorGroupID"] == null ? 0 : this["ElevatorGroupID"]);}
			// The group key is reduced to its first value, cast to int; any other shape of key
			// throws an invalid cast.
			set {ElevatorGroupID = (int)((object[])value.Values)[0];}
		}

		/// <summary>
		/// Floor
		/// </summary>
		[NoAuditDetail(NoAuditDetailAttributeOptions.Change | NoAuditDetailAttributeOptions.CreateOrDelete | NoAuditDetailAttributeOptions.NotSpecified), UserSelectable(UserSelectableParams.DoNotShow), UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false), PropertyCacheEnabled("FloorID"), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingFloorKeyToolTipText")]
		public virtual ObjectKey FloorKey
		{
			// A missing FloorID gives a Floor key on 0, while FloorID itself returns int.MinValue,
			// so callers must not compare the two empty markers.
			get {return new ObjectKey(typeof(Floor), this["FloorID"] == null ? 0 : this["FloorID"]);}
			// Only the first key value is stored as FloorID; the key must carry an int in that
			// slot.
			set {FloorID = (int)((object[])value.Values)[0];}
		}

		/// <summary>
		/// Object ID, unique system identifier number.
		/// </summary>
		[UserSelectable(UserSelectableParams.DoNotShow), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingObjectIDToolTipText"), PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true), ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int ObjectID
		{
			// ObjectID has no setter because the store generates it as the primary key; it is only
			// readable after the record has been saved.
			get
			{
				object value;
				value = this["ObjectID"];
				// An unsaved record has no ObjectID yet, so int.MinValue stands for "not assigned"
				// and cannot clash with a generated key.
				if (value == null)
				{
				return int.MinValue;
				}
				// The cast assumes the stored value is a boxed int, matching the Int32 column; any
				// other boxed type throws.
				return (int)value;
			}
		}

		/// <summary>
		/// Access Control Global Unique ID
		/// </summary>
		[UserSelectable(UserSelectableParams.DoNotShow), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingGUIDToolTipText"), PersistentProperty("GUID", DbType.Guid, Nullable=true, IsIndex=false)]
		public virtual Guid GUID
		{
			get
			{
				object value;
				value = this["GUID"];
				// The GUID column is nullable; an empty field is reported as the all-zero Guid, so
				// a record without a GUID cannot be told apart from one whose GUID is explicitly
				// all zeros.
				if (value == null)
				{
				return new Guid("00000000000000000000000000000000");
				}
				// The stored value must already be a Guid; a string form would throw here.
				return (Guid)value;
			}
			set {this["GUID"] = value;}
		}

		/// <summary>
		/// DDS ID
		/// </summary>
		[UserSelectable(UserSelectableParams.DoNotShow), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingDDSIDToolTipText"), PersistentProperty("DDSID", DbType.Int32, Nullable=true, IsIndex=false), ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int DDSID
		{
			get
			{
				object value;
				value = this["DDSID"];
				// An empty DDSID is reported as int.MinValue rather than 0, so 0 remains usable as
				// a real identifier.
				if (value == null)
				{
				return int.MinValue;
				}
				return (int)value;
			}
			// The value is stored as given; the range check declared on the attribute covers the
			// whole int range and so rejects nothing.
			set {this["DDSID"] = value;}
		}

		/// <summary>
		/// Telmerio Floor Number
		/// </summary>
		[UserSelectable(UserSelectableParams.DoNotShow), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingTelmerioFloorNumberToolTipText"), PersistentProperty("TelmerioFloorNumber", DbType.Int32, Nullable=true, IsIndex=false), ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int TelmerioFloorNumber
		{
			get
			{
				object value;
				value = this["TelmerioFloorNumber"];
				// An unmapped elevator floor number reads as int.MinValue; because floor numbers
				// may be zero or negative, only int.MinValue marks "not set".
				if (value == null)
				{
				return int.MinValue;
				}
				return (int)value;
			}
			set {this["TelmerioFloorNumber"] = value;}
		}

		/// <summary>
		/// Floor ID
		/// </summary>
		[UserSelectable(UserSelectableParams.DoNotShow), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingFloorIDToolTipText"), PersistentProperty("FloorID", DbType.Int32, Nullable=true, IsIndex=false), ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int FloorID
		{
			get
			{
				object value;
				value = this["FloorID"];
				// An empty FloorID reads as int.MinValue here, but FloorKey builds its key on 0
				// for the same state.
				if (value == null)
				{
				return int.MinValue;
				}
				return (int)value;
			}
			set {this["FloorID"] = value;}
		}

		/// <summary>
		/// Elevator ID
		/// </summary>
		[UserSelectable(UserSelectableParams.DoNotShow), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingElevatorIDToolTipText"), PersistentProperty("ElevatorID", DbType.Int32, Nullable=true, IsIndex=false), ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int ElevatorID
		{
			get
			{
				object value;
				value = this["ElevatorID"];
				// An empty ElevatorID reads as int.MinValue here, but ElevatorKey builds its key
				// on 0 for the same state.
				if (value == null)
				{
				return int.MinValue;
				}
				return (int)value;
			}
			set {this["ElevatorID"] = value;}
		}

		/// <summary>
		/// Elevator Group ID
		/// </summary>
		[ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingElevatorGroupIDToolTipText"), PersistentProperty("ElevatorGroupID", DbType.Int32, Nullable = true, IsIndex=false), ControlIntegerRangeValidation(0, int.MaxValue), Configurable(ConfigurableParams.Hidden), UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual int ElevatorGroupID
		{
			// ElevatorGroupID is the only ID whose declared range starts at 0, yet an empty field
			// still reads as int.MinValue, outside that range.
			get
			{
				object value;
				value = this["ElevatorGroupID"];
				// A missing group is reported as int.MinValue, while ElevatorGroupKey reports it
				// as 0.
				if (value == null)
				{
				return int.MinValue;
				}
				return (int)value;
			}
			set {this["ElevatorGroupID"] = value;}
		}

		/// <summary>
		/// Door Type
		/// </summary>
		[UserSelectable(UserSelectableParams.DoNotShow), ToolTipText(typeof(TelmerioFloorMapping), "TelmerioFloorMappingDoorTypeToolTipText"), PersistentProperty("DoorType", DbType.Int32, Nullable=true, IsIndex=false)]
		public virtual TelmerioDoorType DoorType
		{
			get
			{
				object value;
				value = this["DoorType"];
				// An empty DoorType falls back to Front, the zero value of TelmerioDoorType, so an
				// unset record and an explicit Front record read the same.
				if (value == null)
				{
				return TelmerioDoorType.Front;
				}
				// The column holds an Int32, and unboxing to the enum works because TelmerioDoorType's
				// underlying type is int; a number outside Front and Rear is returned as it is,
				// unchecked.
				return (TelmerioDoorType)value;
			}
			// The enum is stored as its int value to match the Int32 column; storing the enum
			// itself would put a different boxed type into the field.
			set {this["DoorType"] = (int)value;}
		}

		#endregion

	}
	#endregion
	#endregion

	#region Event Arguments

	/// <summary>
	/// Used when changed is received
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects")]
	public class ReinitializeAllAllowedFloorOperation : EventArgs, IWSNotification
	{
		/// <summary>
		/// Create a new ReinitializeAllAllowedFloorOperation
		/// </summary>
		/// <param name="objectType">object type</param>
		public ReinitializeAllAllowedFloorOperation(Type objectType)
		{
		}

		#region IWSNotification Members

		/// <summary>
		/// Extract a web service object from the notifier.
		/// </summary>
		/// <param name="sender">The notifier to extract content from</param>
		/// <param name="culture">Culture used in the operation</param>
		/// <returns>the extracted object</returns>
		public WSNotification ExtractWSNotification(INotifier sender, CultureInfo culture)
		{
			// The notification carries no data of its own: only the sender's optimized object and
			// this type's full name are sent, so receivers identify the reload request by that
			// name alone, and renaming or moving this class changes what they see.
			return new WSNotification(sender.OptimizedObject, this.GetType().FullName);
		}

		#endregion

	}

	#endregion

}
