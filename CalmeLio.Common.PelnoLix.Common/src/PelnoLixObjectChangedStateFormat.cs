/*
 * Declares data-contract enums for object state changes and system activity and errors: tag names,
 * the codes they carry, and message-format ids matching the format classes' MessageId.
 */
using System.Runtime.Serialization;

namespace CalmeLio.Common.PelnoLix.Common
{
	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum JournalLogSystemErrorCodes
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		Start,
		[EnumMember]
		Shutdown
	}

	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum JournalLogSystemActivityCodes
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		Started,
		[EnumMember]
		Shutdown
	}

	/// <summary>
	/// Resources defines strings named Online, Offline, DDSEnabled, DDSDisabled and TelmerioAudit,
	/// the same names as these codes.
	/// </summary>
	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum JournalLogObjectChangeStateCodes
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		Online,
		[EnumMember]
		Offline,
		[EnumMember]
		DDSEnabled,
		[EnumMember]
		DDSDisabled,
		[EnumMember]
		TelmerioAudit
	}

	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum ObjectChangeStateJournalTags
	{
		[EnumMember]
		StateCode
	}

	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum SystemActivityJournalTags
	{
		[EnumMember]
		ActivityCode
	}

	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum SystemErrorJournalTags
	{
		[EnumMember]
		ActivityCode
	}

	/// <summary>
	/// By declaration order DDS is 1, DES 2 and DEC 3, the MessageId values of the matching
	/// ObjectChangeStateFormat classes.
	/// </summary>
	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum ObjectChangeStateMessageFormats
	{
		Unknown,
		[EnumMember]
		DDS,
		[EnumMember]
		DES,
		[EnumMember]
		DEC,
		[EnumMember]
		TelmerioAudit
	}

	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum SystemActivityMessageFormats
	{
		Unknown,
		/// <summary>
		/// Set to 5510 to match SystemActivityFormat5510; DriverError below matches
		/// SystemErrorFormat5510 the same way.
		/// </summary>
		[EnumMember]
		DriverActivity = 5510
	}

	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum SystemErrorMessageFormats
	{
		Unknown,
		[EnumMember]
		DriverError = 5510
	}
}
