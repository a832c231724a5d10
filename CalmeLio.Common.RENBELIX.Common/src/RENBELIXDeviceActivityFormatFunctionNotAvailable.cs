/*
 * Defines the activity-log format for a function that is not available on a RENBELIX panel
 * partition: message number 16, a lookup key, a two-placeholder default template and the matching
 * tags.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatFunctionNotAvailable : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 16 is used by no other format in these files.
                return 16;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_FunctionNotAvailable";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' function not available.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The first two tags line up with {0} and {1}. Panel Main and partition 3 give
                // "RENBELIX Panel 'Main' Partition '3' function not available." The translated
                // DeviceStateCode has no slot.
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
