/*
 * Declares the tag names, state codes, action codes and message-format ids used by device activity
 * journal messages.
 */
using System.Runtime.Serialization;

namespace CalmeLio.Common.PelnoLix.Common
{
	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum DeviceActivityJournalTags
	{
		[EnumMember]
		DeviceStateCode,
		[EnumMember]
		ActivityCode,
		[EnumMember]
		ActionCode
	}

	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum JournalLogDeviceStateCodes
	{
		Unknown,
		[EnumMember]
		ActionStarted,
		[EnumMember]
		ActionCompleted,
		[EnumMember]
		Admit,
		[EnumMember]
		Reject,
		[EnumMember]
		ToICDVersion1,
		[EnumMember]
		ToICDVersion2
	}

	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum JournalLogDeviceActionCodes
	{
		[EnumMember]
		Unknown
	}

	/// <summary>
	/// Values follow declaration order: TelmerioAuditAdmit 1, TelmerioAuditReject 2 and
	/// ICDVersionChanged 3, the MessageId values of the three device activity format classes.
	/// </summary>
	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum DeviceActivityMessageFormats
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		TelmerioAuditAdmit,
		[EnumMember]
		TelmerioAuditReject,
		[EnumMember]
		ICDVersionChanged
	}
}
