using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Journal log type for RENBELIX device errors. FormatBaseType links it to the error format base
    /// class.
    /// </summary>
    public class RENBELIXDeviceError : JournalLogTypeBase
    {
        public override Type FormatBaseType => typeof(RENBELIXDeviceErrorFormat);
        /// <summary>
        /// The name comes from the runtime type, so renaming the class changes the name this log
        /// type reports.
        /// </summary>
        public override string Name => GetType().Name;
    }

    /// <summary>
    /// Empty base class for error formats. None of the formats shown here derive from it.
    /// </summary>
    public class RENBELIXDeviceErrorFormat : LogMessageFormat
    {
    }
}
