/*
 * Data-contract enum naming the journal tag for an error's activity code; ActivityCode, its one
 * member, is zero.
 */
namespace CalmeLio.Common.HDVR.Common
{
    #region Namespaces

    using System.Runtime.Serialization;

    #endregion

    [DataContract(Namespace = "CalmeLio.Common.HDVR.Common")]
    public enum SystemErrorJournalTags
    {
        [EnumMember]
        ActivityCode
    }
}
