/*
 * Defines the activity-log format for a battery trouble restore on a RENBELIX panel. It supplies
 * message number 24, a lookup key, a default template with one panel placeholder, and the tag list
 * that goes with it.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatPanelBatteryTroubleRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 24 is the highest message number in these files and pairs with 23, the
                // battery trouble format.
                return 24;
            }
        }

        public override string FormatKey
        {
            get
            {
                // The key is the battery trouble key with a Restore suffix, and this restore key
                // does not use the word Restoral.
                return "RENBELIXDeviceActivityFormatString_PanelBatteryTroubleRestore";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX panel '{0}' battery trouble restore.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0}; DeviceStateCode is translated but not shown. Panel Main
        /// gives "RENBELIX panel 'Main' battery trouble restore."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Each read returns a newly built array, so changes made to it stay with the
                // caller.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
