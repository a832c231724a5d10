/*
 * Declares the state codes and message-format ids for data configuration error messages.
 */
using System.Runtime.Serialization;

namespace CalmeLio.Common.PelnoLix.Common
{
	/// <summary>
	/// Members get 0 and 1 by declaration order; only members marked [EnumMember] belong to the
	/// data contract.
	/// </summary>
	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum JournalLogDataConfigurationStateCodes
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		FloorMappingError
	}

	/// <summary>
	/// FloorMappingError (1) matches the MessageId of PelnoLixDataConfigurationErrorFormat1.
	/// </summary>
	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum PelnoLixDataConfigurationErrorMessageFormats
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		FloorMappingError
	}
}
