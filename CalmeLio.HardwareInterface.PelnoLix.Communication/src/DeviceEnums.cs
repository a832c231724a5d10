using System;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication
{
    /// <summary>
    /// The device protocol (ICD) version. The DDS stores it as "1" or "2"; 0 means no device has
    /// spoken yet.
    /// </summary>
    public enum ICDVersion
    {
        Version1 = 1,
        Version2 = 2
    }

    /// <summary>
    /// Operation mode of a DEC, the value 1 to 4 of TelmerioDEC.OperationMode, sent as one byte.
    /// Only the two modes that carry a default floor are named.
    /// </summary>
    public enum DECMode : byte
    {
        DynamicDefault = 3,
        StaticDefault = 4
    }

    /// <summary>
    /// Special-feature flags of an authorized-floor message, OR'ed into one byte.
    /// </summary>
    [Flags]
    public enum DECSpecialFeature : byte
    {
        Normal = 0,
        IgnoreDoorTimer = 1,
        VIP = 2,
        Vertigo = 4,
        SplitGroupOperation = 8,
        TD_Mode_20_seconds = 16,
        TD_Mode_40_seconds = 32,
        CIM_Override = 64
    }

    /// <summary>
    /// Door side of a floor, with the values of TelmerioDoorType.
    /// </summary>
    public enum DoorType : byte
    {
        Front = 0,
        Rear = 1
    }
}
