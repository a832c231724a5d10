/*
 * Defines the activity-log format for a RENBELIX panel partition armed by some method: message
 * number 19, a lookup key, a two-placeholder default template and the matching tags.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatSpecialClosing : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 19 comes after 18, the user closing format; no other format in these
                // files uses 19.
                return 19;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_SpecialClosing";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}', Partition '{1}' has been armed by some method.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The first two tags line up with {0} and {1}. Panel Main and partition 4 give
                // "RENBELIX Panel 'Main', Partition '4' has been armed by some method."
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
