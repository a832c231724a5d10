// Stand-in for the host framework: the interfaces of server actions (configured in the client's
// action editors, carried out by the host calling Execute) and the ServicePackage namespace.
namespace SoftwareHouse.CrossFire.Common.Interfaces
{
    /// <summary>An action configured against objects of one type (full name).</summary>
    public partial interface IServerAction
    {
        string ConfigurationType { get; set; }
    }

    /// <summary>An action the host carries out by calling Execute.</summary>
    public partial interface IActionExecutor
    {
        void Execute();
    }
}

namespace SoftwareHouse.CrossFire.Common.ServicePackage
{
    /// <summary>Marker: the namespace exists in the host.</summary>
    internal static class NamespaceMarker
    {
    }
}
