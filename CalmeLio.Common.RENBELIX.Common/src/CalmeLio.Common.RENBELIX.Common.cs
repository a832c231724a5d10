/*
 * Defines the data-contract enumerations for journal entries about panel, partition and zone state
 * changes, driver activity, device states and errors, all in one shared contract namespace.
 * DataContractSerializer writes an enum member by its name, so renaming a member changes the
 * serialized form, and renumbering changes what integer casts and stored numbers mean. Each area
 * pairs a tag enum, a message-format enum and code enums that number from zero on their own.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
	using System.Runtime.Serialization;

	#region Data Contracts
	#region ObjectChangeState
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum ObjectChangeStateJournalTags : int
	{
		[EnumMember]
		StateCode = 0,
	}

	/// <summary>
	/// Holds panel, partition and zone formats in one continuous numbering: the three Unknown
	/// entries take 0 to 2, panel states 3 to 8, partition states 9 to 18 and zone states 19 to 26,
	/// so the code enums below don't line up with it by number.
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum ObjectChangeStateMessageFormats : int
	{
		[EnumMember]
		PanelUnknown = 0,
		[EnumMember]
		PartitionUnknown = 1,
		[EnumMember]
		ZoneUnknown = 2,
		[EnumMember]
		PanelEnabled = 3,
		[EnumMember]
		PanelDisabled = 4,
		[EnumMember]
		PanelOnline = 5,
		[EnumMember]
		PanelOffline = 6,
		[EnumMember]
		Trouble = 7,
		[EnumMember]
		Tamper = 8,
		[EnumMember]
		Ready = 9,
		[EnumMember]
		NotReady = 10,
		[EnumMember]
		AwayArmed = 11,
		[EnumMember]
		AwayNoDelayArmed = 12,
		[EnumMember]
		StayArmed = 13,
		[EnumMember]
		StayNoDelayArmed = 14,
		[EnumMember]
		ReadyToForceArm = 15,
		[EnumMember]
		Busy = 16,
		[EnumMember]
		Disarmed = 17,
		[EnumMember]
		Alarm = 18,
		[EnumMember]
		ZoneAlarm = 19,
		[EnumMember]
		ZoneAlarmRestore = 20,
		[EnumMember]
		ZoneTamper = 21,
		[EnumMember]
		ZoneTamperRestore = 22,
		[EnumMember]
		ZoneFault = 23,
		[EnumMember]
		ZoneFaultRestore = 24,
		[EnumMember]
		ZoneOpen = 25,
		[EnumMember]
		ZoneRestored = 26,
	}

	#region Panels
	/// <summary>
	/// Except Unknown, which matches PanelUnknown at 0, these sit two below their formats: Enabled
	/// 1 matches PanelEnabled 3 and Tamper 6 matches Tamper 8.
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum JournalLogPanelObjectChangeStateCodes : int
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Enabled = 1,
		[EnumMember]
		Disabled = 2,
		[EnumMember]
		Online = 3,
		[EnumMember]
		Offline = 4,
		[EnumMember]
		Trouble = 5,
		[EnumMember]
		Tamper = 6,
	}
	#endregion

	#region Partitions
	/// <summary>
	/// Most members sit nine below their formats, as Ready 0 to Ready 9 and Alarm 9 to Alarm 18,
	/// but StayArmed 3 and AwayNoDelayArmed 4 are ordered opposite to the formats' AwayNoDelayArmed
	/// 12 and StayArmed 13, so convert by name, not by adding nine.
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum JournalLogPartitionObjectChangeStateCodes : int
	{
		[EnumMember]
		Ready = 0,
		[EnumMember]
		NotReady = 1,
		[EnumMember]
		AwayArmed = 2,
		[EnumMember]
		StayArmed = 3,
		[EnumMember]
		AwayNoDelayArmed = 4,
		[EnumMember]
		StayNoDelayArmed = 5,
		[EnumMember]
		ReadyToForceArm = 6,
		[EnumMember]
		Busy = 7,
		[EnumMember]
		Disarmed = 8,
		[EnumMember]
		Alarm = 9,
	}
	#endregion

	#region Zones
	/// <summary>
	/// Same order as the zone formats, so adding nineteen gives the format: ZoneAlarm 0 becomes 19,
	/// ZoneRestored 7 becomes 26.
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum JournalLogZoneObjectChangeStateCodes : int
	{
		[EnumMember]
		ZoneAlarm = 0,
		[EnumMember]
		ZoneAlarmRestore = 1,
		[EnumMember]
		ZoneTamper = 2,
		[EnumMember]
		ZoneTamperRestore = 3,
		[EnumMember]
		ZoneFault = 4,
		[EnumMember]
		ZoneFaultRestore = 5,
		[EnumMember]
		ZoneOpen = 6,
		[EnumMember]
		ZoneRestored = 7,
	}
	#endregion
	#endregion
	#region SystemActivity
	#region DriverActivity
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum SystemActivityJournalTags : int
	{
		[EnumMember]
		ActivityCode = 0,
	}

	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum SystemActivityMessageFormats : int
	{
		/// <summary>
		/// Unknown has no EnumMember, so it is outside the data contract and DataContractSerializer
		/// rejects a zero value of this enum.
		/// </summary>
		Unknown = 0,
		[EnumMember]
		DriverActivity = 5520,
	}

	/// <summary>
	/// Uses Started where the system error codes use Start, so a by-name mapping between them must
	/// handle that pair.
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum JournalLogSystemActivityCodes : int
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Started = 1,
		[EnumMember]
		Shutdown = 2,
	}
	#endregion

	#region DeviceAction
	/// <summary>
	/// Unknown is the only member, so zero is the only defined value.
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum JournalLogDeviceActionCodes : int
	{
		[EnumMember]
		Unknown = 0,
	}

	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum JournalLogDeviceStateCodes : int
	{
		/// <summary>
		/// This zero member also lacks EnumMember; most trouble codes pair with a restore one
		/// higher, as PanelBatteryTrouble 25 and its restore 26, while the key alarms 4 to 6
		/// restore at 7 to 9.
		/// </summary>
		Unknown = 0,
		[EnumMember]
		ActionStarted = 1,
		[EnumMember]
		ActionCompleted = 2,
		[EnumMember]
		DuressAlarm = 3,
		[EnumMember]
		FKeyAlarm = 4,
		[EnumMember]
		AKeyAlarm = 5,
		[EnumMember]
		PKeyAlarm = 6,
		[EnumMember]
		FKeyRestoral = 7,
		[EnumMember]
		AKeyRestoral = 8,
		[EnumMember]
		PKeyRestoral = 9,
		[EnumMember]
		AuxiliaryInputAlarm = 10,
		[EnumMember]
		AuxiliaryInputAlarmRestoral = 11,
		[EnumMember]
		ExitDelayInProgress = 12,
		[EnumMember]
		EntryDelayInProgress = 13,
		[EnumMember]
		KeypadLockout = 14,
		[EnumMember]
		KeypadBlanking = 15,
		[EnumMember]
		CommandOutputInProgress = 16,
		[EnumMember]
		InvalidAccessCode = 17,
		[EnumMember]
		FunctionNotAvailable = 18,
		[EnumMember]
		FailToArm = 19,
		[EnumMember]
		UserClosing = 20,
		[EnumMember]
		SpecialClosing = 21,
		[EnumMember]
		PartialClosing = 22,
		[EnumMember]
		UserOpening = 23,
		[EnumMember]
		SpecialOpening = 24,
		[EnumMember]
		PanelBatteryTrouble = 25,
		[EnumMember]
		PanelBatteryTroubleRestore = 26,
		[EnumMember]
		PanelACTrouble = 27,
		[EnumMember]
		PanelACTroubleRestore = 28,
		[EnumMember]
		SystemBellTrouble = 29,
		[EnumMember]
		SystemBellTroubleRestore = 30,
		[EnumMember]
		TLMLine1Trouble = 31,
		[EnumMember]
		TLMLine1TroubleRestored = 32,
		[EnumMember]
		TLMLine2Trouble = 33,
		[EnumMember]
		TLMLine2TroubleRestored = 34,
		[EnumMember]
		FTCTrouble = 35,
		[EnumMember]
		BufferNearFull = 36,
		[EnumMember]
		GeneralDeviceLowBattery = 37,
		[EnumMember]
		GeneralDeviceLowBatteryRestore = 38,
		[EnumMember]
		WirelessKeyLowBatteryTrouble = 39,
		[EnumMember]
		WirelessKeyLowBatteryTroubleRestore = 40,
		[EnumMember]
		HandheldKeypadLowBatteryTrouble = 41,
		[EnumMember]
		HandheldKeypadLowBatteryTroubleRestore = 42,
		[EnumMember]
		GeneralSystemTamper = 43,
		[EnumMember]
		GeneralSystemTamperRestore = 44,
		[EnumMember]
		HomeAutomationTrouble = 45,
		[EnumMember]
		HomeAutomationTroubleRestore = 46,
		[EnumMember]
		TroubleStatus = 47,
		[EnumMember]
		TroubleStatusRestore = 48,
		[EnumMember]
		FireTroubleAlarm = 49,
		[EnumMember]
		FireTroubleAlarmRestore = 50,
	}
	#endregion
	#endregion
	#region SystemErrors
	#region Driver Error
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum SystemErrorJournalTags : int
	{
		[EnumMember]
		ActivityCode = 0,
	}

	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum SystemErrorMessageFormats : int
	{
		/// <summary>
		/// Shares 5520 with DriverActivity in the activity formats.
		/// </summary>
		Unknown = 0,
		[EnumMember]
		DriverError = 5520,
	}

	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum JournalLogSystemErrorCodes : int
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Start = 1,
		[EnumMember]
		Shutdown = 2,
	}
	#endregion

	#region Device
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum DeviceErrorMessageFormats : int
	{
		Unknown = 0,
		[EnumMember]
		CommunicationFailure = 1,
		[EnumMember]
		InvalidPanel = 2,
		[EnumMember]
		Start = 3,
		[EnumMember]
		Shutdown = 4,
	}

	/// <summary>
	/// Repeats the names and numbers of DeviceErrorMessageFormats, so an integer cast between them
	/// keeps the meaning, though only here is Unknown marked EnumMember.
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
	public enum JournalLogDeviceErrorCodes : int
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		CommunicationFailure = 1,
		[EnumMember]
		InvalidPanel = 2,
		[EnumMember]
		Start = 3,
		[EnumMember]
		Shutdown = 4,
	}
	#endregion
	#endregion
	#endregion
}
