/*
 * Defines the activity-log format that its key and template name as the fire key alarm restore on
 * a RENBELIX panel. It supplies message number 5, the lookup key, a one-placeholder default
 * template and the tag list.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatKeyAlarmRestoral : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 5 pairs with 2, the fire key alarm format; no other format in these files
                // uses 5.
                return 5;
            }
        }

        public override string FormatKey
        {
            get
            {
                // This key is the fire key alarm key with a Restoral suffix, and the template
                // likewise names the fire key.
                return "RENBELIXDeviceActivityFormatString_FKeyAlarmRestoral";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Fire key alarm restore.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0}; DeviceStateCode is translated and has no placeholder. Panel
        /// Main gives "RENBELIX Panel 'Main' Fire key alarm restore."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Each read returns a newly built array, so the caller owns it.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
