// Stand-in for the host framework: interfaces of the host's object definitions that the suite's
// classes implement, and the host namespaces the suite imports without taking a type from them
// (each holds one small marker class so that the namespace exists).
using System;

namespace SoftwareHouse.CrossFire.Common.ObjectDefinitions
{
    /// <summary>An object that can be set into maintenance mode.</summary>
    public partial interface IMaintenanceMode
    {
    }

    /// <summary>An object the host's import can create.</summary>
    public partial interface IImportable
    {
    }
}

namespace SoftwareHouse.CrossFire.Common.DataServiceLayer.Import
{
    /// <summary>An object the host's data import can create.</summary>
    public partial interface IImportable
    {
    }
}

namespace SoftwareHouse.NextGen.Common.SecurityObjectDefinitions
{
    public partial interface IInput
    {
    }

    public partial interface ITimeZoneAware
    {
    }

    public partial interface IControllerReference
    {
    }
}

namespace SoftwareHouse.CrossFire.Common.Servers
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace SoftwareHouse.CrossFire.Common.UtilitiesGeneral
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace SoftwareHouse.CrossFire.Common.Validation
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace SoftwareHouse.CrossFire.Common.Shared.Validation
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace SoftwareHouse.CrossFire.Common.Shared.Utilities
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace SoftwareHouse.CrossFire.Common.Shared.Localization
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace ACVS.Common.Security
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace ACVS.Enterprise.Common.EventManagement
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}
