/*
 * Defines the activity-log format for a RENBELIX panel partition disarmed by some method: message
 * number 22, a lookup key, a two-placeholder default template and the matching tags.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatSpecialOpening : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 22 comes after 21, the user opening format; no other format in these
                // files uses 22.
                return 22;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_SpecialOpening";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}', Partition '{1}' has been disarmed by some method.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // PrimaryObjectName and SecondaryObjectName line up with {0} and {1}. Panel Main
                // and partition 2 give "RENBELIX Panel 'Main', Partition '2' has been disarmed by
                // some method."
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
