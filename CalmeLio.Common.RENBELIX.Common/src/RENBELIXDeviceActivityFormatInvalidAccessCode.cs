/*
 * Defines the activity-log format for an invalid access code entered on a RENBELIX panel
 * partition. It supplies message number 15, a lookup key, a default template with panel and
 * partition placeholders, and the ordered tags that go with them.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatInvalidAccessCode : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 15 falls between 14 (command output) and 16 (function not available); no
                // other format in these files uses it.
                return 15;
            }
        }

        public override string FormatKey
        {
            get
            {
                // The key shares the RENBELIXDeviceActivityFormatString_ prefix with every other
                // format in these files, and only the event suffix differs.
                return "RENBELIXDeviceActivityFormatString_InvalidAccessCode";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' invalid access code.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0} and SecondaryObjectName fills {1}; DeviceStateCode is
        /// translated and not shown. Panel Main and partition 1 give "RENBELIX Panel 'Main' Partition
        /// '1' invalid access code."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The list is rebuilt on each read, so callers may change the returned array
                // without affecting anyone else.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
