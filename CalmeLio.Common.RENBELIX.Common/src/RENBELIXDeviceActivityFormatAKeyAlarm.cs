/*
 * Supplies the fixed parts of one activity-log format for an auxiliary key alarm on a RENBELIX
 * panel. These parts are a message number, a lookup key, a default template with one placeholder,
 * and the ordered data tags that go with that template.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatAKeyAlarm : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 3 is used by no other format in these files; the matching restore format
                // uses 6.
                return 3;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_AKeyAlarm";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Auxiliary key alarm.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0}; DeviceStateCode is translated and has no placeholder. For
        /// example, panel Lobby gives "RENBELIX Panel 'Lobby' Auxiliary key alarm."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A new list and a new array are built on every read, so each caller gets its own
                // copy of the tags.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
