/*
 * Data-contract codes for system activity; Unknown is zero, so an unset value reads as Unknown.
 */
namespace CalmeLio.Common.HDVR.Common
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "CalmeLio.Common.HDVR.Common")]
    public enum JournalLogSystemActivityCodes
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Started = 1,

        [EnumMember]
        Shutdown = 2
    }
}
