// Stand-in for the host framework (SoftwareHouse.CrossFire.Common.Shared and the journal log
// types): the bases of the suite's journal log types and message formats, and platform values.
using System;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Common.Shared
{
    /// <summary>A journal log type: names the base class of its message formats.</summary>
    public abstract partial class JournalLogTypeBase
    {
        public virtual Type FormatBaseType { get { return typeof(LogMessageFormat); } }

        public virtual string Name { get { return GetType().Name; } }
    }

    /// <summary>One journal message format: its id within the log type, its default text with
    /// {n} placeholders, and the message items (tags) that fill them in order.</summary>
    public abstract partial class LogMessageFormat
    {
        public virtual int MessageId { get { return 0; } }

        public virtual string FormatKey { get { return GetType().Name; } }

        public virtual string DefaultFormatString { get { return ""; } }

        public virtual FormatTagData[] MessageItemTags { get { return new FormatTagData[0]; } }
    }

    /// <summary>Base of the system activity formats (journal type SystemActivity).</summary>
    public abstract partial class SystemActivityFormat : LogMessageFormat
    {
    }

    /// <summary>Base of the system error formats (journal type SystemError).</summary>
    public abstract partial class SystemErrorFormat : LogMessageFormat
    {
    }

    public static partial class PlatformValues
    {
        public static readonly DateTime MinDate = new DateTime(1900, 1, 1);
    }
}

namespace SoftwareHouse.CrossFire.Common.LogMessageFormats
{
    using SoftwareHouse.CrossFire.Common.Shared;

    /// <summary>The host's system activity journal type.</summary>
    public partial class SystemActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType { get { return typeof(SystemActivityFormat); } }
    }

    /// <summary>The host's system error journal type.</summary>
    public partial class SystemError : JournalLogTypeBase
    {
        public override Type FormatBaseType { get { return typeof(SystemErrorFormat); } }
    }
}
