/*
 * Defines the activity-log format for a partition on a RENBELIX panel that failed to arm. It
 * supplies message number 17, a lookup key, a default template with panel and partition
 * placeholders, and the ordered tags that go with those placeholders.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatFailToArm : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 17 is used by no other format in these files.
                return 17;
            }
        }

        public override string FormatKey
        {
            get
            {
                // The key ends in FailedToArm rather than FailToArm; this string, not the class
                // name, is what the format reports as its key.
                return "RENBELIXDeviceActivityFormatString_FailedToArm";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' failed to arm.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0} and SecondaryObjectName fills {1}; DeviceStateCode is
        /// translated and not shown. Panel Main and partition 1 give "RENBELIX Panel 'Main' Partition
        /// '1' failed to arm."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Each read builds a new list and a new array, so callers never share one tag
                // array.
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
