/*
 * Defines the activity-log format for an entry delay in progress on a RENBELIX panel partition. It
 * gives message number 11, a lookup key, a two-placeholder default template and the matching tag
 * list.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatEntryDelayInProgress : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 11 sits next to 10, which the exit delay format uses; no other format in
                // these files uses 11.
                return 11;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_EntryDelayInProgress";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' entry delay in progress.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // PrimaryObjectName and SecondaryObjectName line up with {0} and {1}. Panel Main
                // and partition 2 give "RENBELIX Panel 'Main' Partition '2' entry delay in
                // progress."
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
