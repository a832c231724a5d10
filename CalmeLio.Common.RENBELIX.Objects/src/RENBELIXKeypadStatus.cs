/*
 * Declares a two-state keypad status enum that is exposed as a data contract for serialization.
 */
using SoftwareHouse.CrossFire.Common.Shared;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.Objects;


namespace CalmeLio.Common.RENBELIX.Objects
{
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXKeypadStatus
    {
        /// <summary>
        /// Each member is serialized by its name, since EnumMember sets no Value.
        /// </summary>
        [EnumMember]
        Normal,
        [EnumMember]
        Alarm
    }
}
