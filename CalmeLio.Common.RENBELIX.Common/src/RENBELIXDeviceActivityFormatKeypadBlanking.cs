/*
 * Defines the activity-log format for keypad blanking on a RENBELIX panel partition: message
 * number 13, a lookup key, a two-placeholder default template and the tags that go with it.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatKeypadBlanking : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 13 comes after 12, the keypad lock out format; no other format in these
                // files uses 13.
                return 13;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_KeypadBlanking";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' keypad blanking.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // PrimaryObjectName and SecondaryObjectName line up with {0} and {1}. Panel Main
                // and partition 1 give "RENBELIX Panel 'Main' Partition '1' keypad blanking."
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
