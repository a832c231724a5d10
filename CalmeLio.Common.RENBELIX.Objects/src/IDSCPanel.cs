/*
 * Defines the serializable status and port-type enums for a panel and the data-service contract a
 * panel record must meet. The contract groups identity, connection settings (COM port, baud rate,
 * port type, IP address, TCP port), synchronization settings, separate per-aspect statuses with a
 * summary status, and flags. The enums travel as data contracts, so both ends must share the same
 * member names and namespace.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using System;
using System.Runtime.Serialization;

namespace CalmeLio.Common.RENBELIX.Objects
{
    /// <summary>
    /// Each status enum lists Unknown first, so Unknown has the value 0 and is what an unset field
    /// or default(T) holds.
    /// </summary>
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPanelCommunicationStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        CommPortFail,
        [EnumMember]
        CommPortNormal
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPanelOnlineStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Online,
        [EnumMember]
        Offline,
        [EnumMember]
        Disabled
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPanelTroubleStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Normal,
        [EnumMember]
        Trouble
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPanelTamperStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Normal,
        [EnumMember]
        Tamper
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPanelAlarmStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Normal,
        [EnumMember]
        Alarm
    }

    /// <summary>
    /// Summary status kept beside the separate online, trouble, tamper and alarm fields; nothing in
    /// this file derives it from them, so the two can disagree unless whoever sets them keeps them
    /// in step.
    /// </summary>
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPanelStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Online,
        [EnumMember]
        Offline,
        [EnumMember]
        Disabled,
        [EnumMember]
        Trouble,
        [EnumMember]
        Tamper
    }

    /// <summary>
    /// How the driver reaches the panel: a serial port or TCP. Stored as its number (PortType).
    /// </summary>
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPortType
    {
        [EnumMember]
        Serial = 0,
        [EnumMember]
        IP = 1,
        /// <summary>
        /// Second name for the value 0, with no EnumMember attribute; comparing a value against
        /// SERIAL or Serial gives the same result.
        /// </summary>
        SERIAL = Serial
    }

    public interface IDSCPanel : IObject, IDataServiceObject
    {
        string Name { get; set; }

        string Description { get; set; }

        System.Guid GUID { get; set; }

        bool Enabled { get; set; }

        int FolderID { get; set; }

        string SystemVersion { get; set; }

        int ComPortNumber { get; set; }

        int BaudRate { get; set; }

        int TimeZone { get; set; }

        RENBELIXPortType PortType { get; set; }

        string IPAddress { get; set; }

        int TCPPort { get; set; }

        int AutoTimeDelay { get; set; }

        /// <summary>
        /// Non-nullable, so a panel that was never synchronized cannot hold null here; an unset
        /// value reads as DateTime.MinValue.
        /// </summary>
        System.DateTime LastSynchronizeTime { get; set; }

        RENBELIXPanelCommunicationStatus CommnicationStatus { get; set; }

        RENBELIXPanelOnlineStatus OnlineStatus { get; set; }

        RENBELIXPanelTroubleStatus TroubleStatus { get; set; }

        RENBELIXPanelTamperStatus TamperStatus { get; set; }

        RENBELIXPanelAlarmStatus AlarmStatus { get; set; }

        RENBELIXPanelStatus PanelStatus { get; set; }

        bool Template { get; set; }

        int PartitionID { get; set; }

        /// <summary>
        /// Raw bytes rather than text; this contract fixes no encoding or length.
        /// </summary>
        byte[] Password { get; set; }

        bool IsGettingRENBELIXPartition { get; set; }

        Guid ClientVisualKeyPadGUID { get; set; }

        bool MaintenanceMode { get; set; }
        bool IsAutoSync { get; set; }

        bool IsRemoveUnused { get; set; }

    }
}
