// Stand-in for the host framework: the host's own stored object classes that the suite's objects
// derive from, point at or load (time zones, hardware folders, action items, inputs). Plain stored
// objects on DataServiceObject with the properties the callers read.
using System;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Common.Objects
{
    /// <summary>A host time zone (referred to by ObjectID).</summary>
    [PersistentClass("TimeZone", false)]
    public partial class TimeZone : DataServiceObject
    {
    }

    /// <summary>A folder of the host's hardware tree.</summary>
    [PersistentClass("HardwareFolder", false)]
    public partial class HardwareFolder : DataServiceObject
    {
    }

    /// <summary>An action (trigger) attached to an object: found by SourceID and SourceType.</summary>
    [PersistentClass("ActionItem", false)]
    public partial class ActionItem : DataServiceObject
    {
        public int SourceID { get { object v = this["SourceID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["SourceID"] = value; } }

        public string SourceType { get { return this["SourceType"] as string ?? ""; } set { this["SourceType"] = value; } }

        public int ScheduleID { get { object v = this["ScheduleID"]; return v == null ? 0 : Convert.ToInt32(v); } set { this["ScheduleID"] = value; } }

        public string PropertyName { get { return this["PropertyName"] as string ?? ""; } set { this["PropertyName"] = value; } }

        public string PropertyValue { get { return this["PropertyValue"] as string ?? ""; } set { this["PropertyValue"] = value; } }
    }

    /// <summary>A host partition (of the security data; 1 is the default partition).</summary>
    [PersistentClass("Partition", false)]
    public partial class Partition : DataServiceObject
    {
    }

    /// <summary>A host operator (user of the administration client).</summary>
    [PersistentClass("Operator", false)]
    public partial class Operator : DataServiceObject
    {
        /// <summary>The partitions the operator may edit in, comma-separated ids; empty: all.</summary>
        public string Partitions { get { return this["Partitions"] as string ?? ""; } set { this["Partitions"] = value; } }

        /// <summary>Whether the operator may run the activity on objects of the type in the
        /// partition: true when the partition is one of the operator's partitions (or it has no list).</summary>
        public bool CanDoType(string activity, string typeName, int partitionId)
        {
            string[] ids = Partitions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return ids.Length == 0 || Array.Exists(ids, id => id.Trim() == partitionId.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Base of the action items a driver carries out.</summary>
    public partial class CoreActionItem : DataServiceObject
    {
    }
}

namespace SoftwareHouse.NextGen.Common.SecurityObjects
{
    /// <summary>The hardware folder as the security objects name it (the same folders).</summary>
    [PersistentClass("HardwareFolder", false)]
    public partial class HardwareFolder : SoftwareHouse.CrossFire.Common.Objects.HardwareFolder
    {
    }

    /// <summary>A host card reader.</summary>
    [PersistentClass("Reader", false)]
    public partial class Reader : DataServiceObject
    {
    }

    /// <summary>A host person (card holder).</summary>
    [PersistentClass("Personnel", false)]
    public partial class Personnel : DataServiceObject
    {
    }

    /// <summary>A host elevator (its reader by ReaderID).</summary>
    [PersistentClass("Elevator", false)]
    public partial class Elevator : DataServiceObject
    {
    }

    /// <summary>A host group (of elevators or floors).</summary>
    [PersistentClass("Group", false)]
    public partial class Group : DataServiceObject
    {
    }

    /// <summary>A host floor.</summary>
    [PersistentClass("Floor", false)]
    public partial class Floor : DataServiceObject
    {
    }

    /// <summary>A host input (base of the suite's zones): controller and board it belongs to.</summary>
    public partial class Input : DataServiceObject
    {
        public virtual int TimeZoneID { get { object v = this["TimeZoneID"]; return v == null ? int.MinValue : Convert.ToInt32(v); } set { this["TimeZoneID"] = value; } }

        public virtual Type ControllerClassType { get; set; }

        public virtual int ControllerID { get { object v = this["ControllerID"]; return v == null ? int.MinValue : Convert.ToInt32(v); } set { this["ControllerID"] = value; } }

        public virtual Type BoardClassType { get; set; }

        public virtual int BoardID { get { object v = this["BoardID"]; return v == null ? int.MinValue : Convert.ToInt32(v); } set { this["BoardID"] = value; } }

        public virtual bool SendToMonitorStation { get { object v = this["SendToMonitorStation"]; return v != null && Convert.ToBoolean(v); } set { this["SendToMonitorStation"] = value; } }
    }
}
