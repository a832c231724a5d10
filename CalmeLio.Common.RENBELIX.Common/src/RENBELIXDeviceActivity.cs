using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Journal log type for RENBELIX device activity. FormatBaseType marks the activity formats as
    /// belonging to this type.
    /// </summary>
    public class RENBELIXDeviceActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType => typeof(RENBELIXDeviceActivityFormat);
        /// <summary>
        /// The name comes from the runtime type, so renaming the class changes the name this log
        /// type reports.
        /// </summary>
        public override string Name => GetType().Name;
    }

    /// <summary>
    /// Empty base class that the activity formats above derive from, which ties them to this log
    /// type.
    /// </summary>
    public class RENBELIXDeviceActivityFormat : LogMessageFormat
    {
    }
}
