/*
 * Defines the activity-log format for an auxiliary key alarm restore on a RENBELIX panel. It pairs
 * message number 6 and a lookup key with a one-placeholder default template and its tag list.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatAKeyAlarmRestoral : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                return 6;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_AKeyAlarmRestoral";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Auxiliary key alarm restore.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag order follows the template: PrimaryObjectName comes first for {0}, and
                // the translated DeviceStateCode comes after it with no placeholder of its own.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
