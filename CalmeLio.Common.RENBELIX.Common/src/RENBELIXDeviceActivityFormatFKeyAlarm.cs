/*
 * Defines the activity-log format for a fire key alarm on a RENBELIX panel: message number 2, a
 * lookup key, a one-placeholder default template and its tag list.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatFKeyAlarm : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 2 pairs with 5, the fire key alarm restore format; no other format in
                // these files uses either number.
                return 2;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_FKeyAlarm";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Fire key alarm.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Only {0} appears in the template, so PrimaryObjectName is the only tag that
                // shows in the text. Panel Main gives "RENBELIX Panel 'Main' Fire key alarm."
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
