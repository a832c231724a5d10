/*
 * Defines the serializable status enums for an alarm partition and the data-service contract for a
 * partition record. The record ties to its panel by PanelID. It carries separate ready, armed,
 * alarm and use statuses alongside a combined PartitionStatus, plus template, monitoring-station
 * and maintenance flags.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using System;
using System.Runtime.Serialization;

namespace CalmeLio.Common.RENBELIX.Objects
{
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPartitionReadyStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Ready,
        [EnumMember]
        NotReady,
        [EnumMember]
        Busy
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPartitionUseStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Used,
        [EnumMember]
        NotUsed
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPartitionArmedStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        AwayArmed,
        [EnumMember]
        StayArmed,
        [EnumMember]
        Disarmed
    }

    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPartitionAlarmStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Normal,
        [EnumMember]
        Alarm
    }

    /// <summary>
    /// Combines states from the ready, armed and alarm enums above with Disabled into one value;
    /// the separate fields below hold their own values, so the two sets stay consistent only if
    /// they are written together.
    /// </summary>
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Objects")]
    public enum RENBELIXPartitionStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Disabled,
        [EnumMember]
        Ready,
        [EnumMember]
        NotReady,
        [EnumMember]
        AwayArmed,
        [EnumMember]
        StayArmed,
        [EnumMember]
        Disarmed,
        [EnumMember]
        Alarm,
        [EnumMember]
        Busy
    }

    public interface IDSCPartition : IObject, IDataServiceObject
    {
        string Name { get; set; }

        string Description { get; set; }

        System.Guid GUID { get; set; }

        bool Enabled { get; set; }

        int PanelID { get; set; }

        /// <summary>
        /// Two distinct integers are kept for a partition, PartitionNumber and PartitionID; the
        /// mapping record mirrors this pair as RENBELIXPartitionNumber and RENBELIXPartitionID.
        /// </summary>
        int PartitionNumber { get; set; }

        int PartitionID { get; set; }

        RENBELIXPartitionStatus PartitionStatus { get; set; }

        RENBELIXPartitionReadyStatus ReadyStatus { get; set; }

        RENBELIXPartitionArmedStatus ArmedStatus { get; set; }

        RENBELIXPartitionAlarmStatus AlarmStatus { get; set; }

        RENBELIXPartitionUseStatus UseStatus { get; set; }

        bool Template { get; set; }

        bool SendMonitoringStation { get; set; }

        bool MaintenanceMode { get; set; }

    }
}
