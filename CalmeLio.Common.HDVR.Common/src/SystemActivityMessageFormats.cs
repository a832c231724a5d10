/*
 * Message format ids for system activity; DriverActivity is 5530, the id SystemActivityFormat5530
 * returns.
 */
namespace CalmeLio.Common.HDVR.Common
{
    #region Namespaces

    using System.Runtime.Serialization;

    #endregion

    [DataContract(Namespace = "CalmeLio.Common.HDVR.Common")]
    public enum SystemActivityMessageFormats
    {
        Unknown = 0,

        [EnumMember]
        DriverActivity = 5530
    }
}
