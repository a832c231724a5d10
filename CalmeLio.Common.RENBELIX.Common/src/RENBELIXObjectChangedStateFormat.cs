using SoftwareHouse.CrossFire.Common.Shared;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Base class used for changed states parameters of RENBELIX objects.
    /// </summary>
    public class RENBELIXObjectChangedStateFormat : LogMessageFormat
    {
    }
}
