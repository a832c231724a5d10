// Stand-in for the host's client framework: the client-core members only the HDVR client plug-ins
// (002, 003) use: the system variables the camera view reads and the current licence the tree
// extender reads. Written from the callers only.
using System.Configuration;
using SoftwareHouse.Client.Common;

namespace SoftwareHouse.CrossFire.Client.Core
{
    /// <summary>System-wide settings; the stand-in reads them from the program's app settings
    /// ("Section.Name"), false when absent.</summary>
    public static partial class SystemVariables
    {
        public static bool GetSystemVariableBool(string section, string name)
        {
            bool value;
            return bool.TryParse(ConfigurationManager.AppSettings[section + "." + name], out value) && value;
        }
    }

    public static partial class ClientComponentsManager
    {
        /// <summary>The licence the client runs under (the stand-in licenses no option).</summary>
        public static License TheCurrentLicense { get; } = new License();
    }
}

namespace SoftwareHouse.Client.Common
{
    /// <summary>The client's licence. The stand-in's licence holds no licensed option.</summary>
    public partial class License
    {
    }
}

namespace SoftwareHouse.CrossFire.Client.Core.EventProcessing
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}
