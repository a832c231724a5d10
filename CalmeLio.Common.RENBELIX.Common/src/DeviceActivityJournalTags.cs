using System.Runtime.Serialization;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Device activity journal log message tags.
    /// </summary>
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
    public enum DeviceActivityJournalTags
    {
        /// <summary>
        /// Specific code
        /// </summary>
        [EnumMember]
        DeviceStateCode,

        /// <summary>
        /// Activity code
        /// </summary>
        [EnumMember]
        ActivityCode,

        /// <summary>
        /// Code of action that's happening in device
        /// </summary>
        [EnumMember]
        ActionCode
    }
}
