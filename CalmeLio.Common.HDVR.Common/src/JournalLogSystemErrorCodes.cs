/*
 * Data-contract codes for system errors at start, at shutdown or from the video server log system;
 * Unknown is zero, the value an unset field holds.
 */
namespace CalmeLio.Common.HDVR.Common
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "CalmeLio.Common.HDVR.Common")]
    public enum JournalLogSystemErrorCodes
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Start = 1,

        [EnumMember]
        Shutdown = 2,

        [EnumMember]
        VideoServerLogSystemErrorCode = 3
    }
}
