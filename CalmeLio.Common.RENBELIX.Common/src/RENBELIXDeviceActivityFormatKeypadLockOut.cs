/*
 * Defines the activity-log format for a keypad lock out on a RENBELIX panel partition. It supplies
 * message number 12, a lookup key, a default template with panel and partition placeholders, and
 * the ordered tag list that goes with them.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatKeypadLockOut : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 12 is used by no other format in these files; the keypad blanking format
                // uses 13.
                return 12;
            }
        }

        public override string FormatKey
        {
            get
            {
                // The key ends in KeypadLockOut, the same spelling as the class name, and shares
                // its prefix with the other formats.
                return "RENBELIXDeviceActivityFormatString_KeypadLockOut";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' keypad lock out.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0} and SecondaryObjectName fills {1}; DeviceStateCode is
        /// translated and not shown. Panel Main and partition 2 give "RENBELIX Panel 'Main' Partition
        /// '2' keypad lock out."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The list and array are built anew on every read, so one caller's changes never
                // show up for another caller.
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
