/*
 * Defines the activity-log format for command output in progress on a RENBELIX panel partition:
 * message number 14, its lookup key, a two-placeholder default template and the tags that go with
 * it.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatCommandOutputInProgress : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 14 is used by no other format in these files.
                return 14;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_CommandOutputInProgress";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // {0} follows the word Panel and {1} follows the word Partition; they line up with
                // the first two entries of MessageItemTags.
                return "RENBELIX Panel '{0}' Partition '{1}'command output in progress.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // There are three tags for two placeholders, so the last tag, DeviceStateCode,
                // which is marked Translate, has no slot in the template.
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
