/*
 * Defines the serializable zone status enums and the data-service contract for a zone record.
 * Unlike the panel and partition records, it declares no name or GUID itself and instead extends
 * IInput, ITimeZoneAware, IControllerReference and IMaintenanceMode. It adds a PanelID and a
 * ZoneNumber. It keeps a summary ZoneStatus beside separate alarm, tamper, fault, open and use
 * statuses.
 */
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;

namespace CalmeLio.Common.RENBELIX.Objects
{
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXZoneUseStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Used,
        [EnumMember]
        NotUsed
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXZoneStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Disabled,
        [EnumMember]
        Open,
        [EnumMember]
        Normal,
        [EnumMember]
        Alarm,
        [EnumMember]
        Tamper,
        [EnumMember]
        Fault
    }

    /// <summary>
    /// The alarm, open, tamper and fault enums each pair an event with its restore instead of
    /// having a Normal member, so a cleared condition reads as AlarmRestore, OpenRestore and so on;
    /// Unknown stays 0 as the default.
    /// </summary>
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXZoneAlarmStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Alarm,
        [EnumMember]
        AlarmRestore
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXZoneOpenStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Open,
        [EnumMember]
        OpenRestore
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXZoneTamperStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Tamper,
        [EnumMember]
        TamperRestore
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXZoneFaultStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Fault,
        [EnumMember]
        FaultRestore
    }



    public interface IDSCZone : IObject, IDataServiceObject, IInput, ITimeZoneAware, IControllerReference, IMaintenanceMode
    {
        int PanelID { get; set; }

        int ZoneNumber { get; set; }

        /// <summary>
        /// Summary value kept beside the per-event fields below; nothing in this contract links
        /// them, so each must be set on its own.
        /// </summary>
        RENBELIXZoneStatus ZoneStatus { get; set; }

        RENBELIXZoneAlarmStatus AlarmStatus { get; set; }

        RENBELIXZoneTamperStatus TamperStatus { get; set; }

        RENBELIXZoneFaultStatus FaultStatus { get; set; }

        RENBELIXZoneOpenStatus OpenStatus { get; set; }

        RENBELIXZoneUseStatus UseStatus { get; set; }

        bool MaintenanceMode { get; set; }
    }
}
