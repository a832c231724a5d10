using System.Runtime.Serialization;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Device error journal log message tags.
    /// </summary>
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
    public enum DeviceErrorJournalTags
    {
        /// <summary>
        /// displayed ErrorCode
        /// </summary>
        [EnumMember]
        ErrorCode,

        /// <summary>
        /// Error message
        /// </summary>
        [EnumMember]
        ErrorMessage,

        /// <summary>
        /// Execute command
        /// </summary>
        [EnumMember]
        Command,

        /// <summary>
        /// Code of action that's happening in device
        /// </summary>
        [EnumMember]
        ActionCode
    }
}
