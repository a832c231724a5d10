// Stand-in for the host framework: the members of the host's security objects that the PelnoLix
// driver reads (personnel, elevators and their buttons, floors, groups, clearances, schedules).
// Plain stored objects: each property reads and writes the stored column of its name.
using System;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;

namespace SoftwareHouse.NextGen.Common.SecurityObjects
{
    public partial class Personnel
    {
        public bool AlternateShunt { get { object v = this["AlternateShunt"]; return v != null && Convert.ToBoolean(v); } set { this["AlternateShunt"] = value; } }

        public int PartitionID { get { object v = this["PartitionID"]; return v == null ? 1 : Convert.ToInt32(v); } set { this["PartitionID"] = value; } }
    }

    public partial class Elevator
    {
        public int ReaderID { get { object v = this["ReaderID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["ReaderID"] = value; } }
    }

    /// <summary>A floor button of an elevator and whether access to its floor is controlled.</summary>
    [PersistentClass("Button", false)]
    public partial class Button : DataServiceObject
    {
        public int ElevatorID { get { object v = this["ElevatorID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["ElevatorID"] = value; } }

        public int FloorID { get { object v = this["FloorID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["FloorID"] = value; } }

        public ButtonControlledAccessStatus ControlledAccessStatus { get { object v = this["ControlledAccessStatus"]; return v == null ? ButtonControlledAccessStatus.Controlled : (ButtonControlledAccessStatus)Convert.ToInt32(v); } set { this["ControlledAccessStatus"] = (int)value; } }
    }

    /// <summary>Membership of an object (TargetObjectID, of type GroupType) in a group.</summary>
    [PersistentClass("GroupMember", false)]
    public partial class GroupMember : DataServiceObject
    {
        public int GroupID { get { object v = this["GroupID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["GroupID"] = value; } }

        public int TargetObjectID { get { object v = this["TargetObjectID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["TargetObjectID"] = value; } }

        public string GroupType { get { return this["GroupType"] as string ?? ""; } set { this["GroupType"] = value; } }
    }

    /// <summary>A clearance held by a person.</summary>
    [PersistentClass("PersonnelClearancePair", false)]
    public partial class PersonnelClearancePair : DataServiceObject
    {
        public int PersonnelID { get { object v = this["PersonnelID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["PersonnelID"] = value; } }

        public int ClearanceID { get { object v = this["ClearanceID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["ClearanceID"] = value; } }

        public ObjectKey ClearanceKey { get { return new ObjectKey(typeof(Clearance), ClearanceID); } }
    }

    /// <summary>A clearance with its optional activation and expiration dates.</summary>
    [PersistentClass("Clearance", false)]
    public partial class Clearance : DataServiceObject
    {
        public bool UseActivationDate { get { object v = this["UseActivationDate"]; return v != null && Convert.ToBoolean(v); } set { this["UseActivationDate"] = value; } }

        public DateTime ActivationDate { get { object v = this["ActivationDate"]; return v == null ? DateTime.MinValue : Convert.ToDateTime(v); } set { this["ActivationDate"] = value; } }

        public bool UseExpirationDate { get { object v = this["UseExpirationDate"]; return v != null && Convert.ToBoolean(v); } set { this["UseExpirationDate"] = value; } }

        public DateTime ExpirationDate { get { object v = this["ExpirationDate"]; return v == null ? DateTime.MaxValue : Convert.ToDateTime(v); } set { this["ExpirationDate"] = value; } }
    }

    /// <summary>One item of a clearance: an elevator or elevator group, a floor or floor group, and
    /// the schedule in which it applies.</summary>
    [PersistentClass("ClearanceItem", false)]
    public partial class ClearanceItem : DataServiceObject
    {
        public int ClearanceID { get { return Int("ClearanceID"); } set { this["ClearanceID"] = value; } }

        public int ElevatorID { get { return Int("ElevatorID"); } set { this["ElevatorID"] = value; } }

        public int ElevatorGroupID { get { return Int("ElevatorGroupID"); } set { this["ElevatorGroupID"] = value; } }

        public int FloorID { get { return Int("FloorID"); } set { this["FloorID"] = value; } }

        public int FloorGroupID { get { return Int("FloorGroupID"); } set { this["FloorGroupID"] = value; } }

        public int ScheduleID { get { return Int("ScheduleID"); } set { this["ScheduleID"] = value; } }

        public ObjectKey ScheduleKey { get { return new ObjectKey(typeof(SoftwareHouse.CrossFire.Common.Objects.ScheduleItem), ScheduleID); } }

        private int Int(string column)
        {
            object v = this[column];
            return v == null ? 0 : Convert.ToInt32(v);
        }
    }
}

namespace SoftwareHouse.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>Access control of an elevator button's floor.</summary>
    public enum ButtonControlledAccessStatus
    {
        Controlled = 0,
        Escort = 1
    }
}

namespace SoftwareHouse.CrossFire.Common.Objects
{
    /// <summary>A schedule; Active is whether it is in force now (kept as a stored value here).</summary>
    [PersistentClass("ScheduleItem", false)]
    public partial class ScheduleItem : DataServiceObject
    {
        public bool Active { get { object v = this["Active"]; return v != null && Convert.ToBoolean(v); } set { this["Active"] = value; } }
    }
}
