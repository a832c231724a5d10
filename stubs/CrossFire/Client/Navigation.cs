// Stand-in for the host's client framework (SoftwareHouse.CrossFire.Client.NavigationFramework,
// SoftwareHouse.CrossFire.Client.Actions, SoftwareHouse.CrossFire.Common.Actions and the action
// configuration contract of SoftwareHouse.CrossFire.Common.UserControlInterfaces): the hardware-tree
// extender base the host asks for child classes, class-folder icons and texts; the trigger types
// and filters the edit controls name; the contract of an action editor. Written from the callers
// only; not the host's code.
using System;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.Interfaces;

namespace SoftwareHouse.CrossFire.Client.NavigationFramework
{
    public enum HardwareTreeType
    {
        Hardware = 0,
        Custom = 1
    }

    /// <summary>Extends the host's hardware tree: the classes shown under a node (a class folder per
    /// class), the classes that may be created there, the class-folder icons (keys "TypeName_Folder")
    /// and texts. Null means none.</summary>
    public abstract partial class CrossFireTreeExtender
    {
        public virtual Type[] SupportedTypesForNode(Type node) { return null; }

        public virtual Type[] SupportedTypesForNode(Type node, ObjectKey key) { return SupportedTypesForNode(node); }

        public virtual Type[] SupportedTypesForCreation(Type node) { return null; }

        public virtual ImageList ClassFoldersImageList { get { return null; } }

        public virtual string DisplayTextForClassFolder(Type node) { return null; }

        public virtual HardwareTreeType SupportedTreeType { get { return HardwareTreeType.Hardware; } }
    }
}

namespace SoftwareHouse.CrossFire.Client.Actions
{
    /// <summary>The "activate event" trigger action type (a constraint of the trigger lists).</summary>
    public partial class ActivateEvent
    {
    }
}

namespace SoftwareHouse.CrossFire.Common.Actions
{
    /// <summary>Which action types a trigger list offers.</summary>
    [Flags]
    public enum ActionFilterTypes
    {
        None = 0,
        AdministredActions = 0x1,
        Trigger = 0x2,
        Task = 0x4,
        ContextSensitivity = 0x8,
        DeviceOutput = 0x10,
        DeviceStorage = 0x20,
        Scheduling = 0x40,
        AccessPoint = 0x80,
        DigitalMonitor = 0x100,
        GroupOperation = 0x200,
        HardwarePort = 0x400,
        MobileStation = 0x800,
        Monitoring = 0x1000,
        MonitorPoint = 0x2000,
        All = 0xFFFF,
        AllActionTypes = All
    }
}

namespace SoftwareHouse.CrossFire.Common.UserControlInterfaces
{
    /// <summary>An action editor: the host shows Editor, calls Saving on OK (a refusal is thrown as an
    /// exception whose message the host shows), lists Details, and stores ActionObject, which it runs
    /// (IActionExecutor.Execute) when the action fires. The class's static DisplayName names it.</summary>
    public partial interface IActionConfiguration
    {
        IActionExecutor ActionObject { get; set; }

        string Details { get; }

        Control Editor { get; }

        bool Saving();
    }
}

namespace SoftwareHouse.NextGen.Common.Security
{
    /// <summary>Marker: the namespace exists in the host (imported by the zone editor, no type taken).</summary>
    internal static class ClientNamespaceMarker
    {
    }
}
