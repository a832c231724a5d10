/*
 * Defines the activity-log format for a RENBELIX panel partition armed by a user. It supplies
 * message number 18, a lookup key, a three-placeholder default template and four tags, the last of
 * which has no placeholder.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatUserClosing : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 18 is used by no other format in these files.
                return 18;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_UserClosing";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' has been armed by the user '{2}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // UserCode is third so that it lines up with {2}, and DeviceStateCode comes fourth
                // with no slot. Panel Main, partition 1 and user 7 give "RENBELIX Panel 'Main'
                // Partition '1' has been armed by the user '7'."
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData("UserCode"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
