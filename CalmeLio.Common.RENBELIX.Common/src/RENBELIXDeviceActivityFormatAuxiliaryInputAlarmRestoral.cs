/*
 * Defines the activity-log format for an auxiliary input alarm restoral on a RENBELIX panel. It
 * gives message number 9, a lookup key and a one-placeholder default template that the tag list
 * below pairs with.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatAuxiliaryInputAlarmRestoral : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 9 comes right after 8, the auxiliary input alarm format; no other format
                // in these files uses 9.
                return 9;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_AuxiliaryInputAlarmRestoral";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX panel '{0}' auxiliary input alarm restoral.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0}; DeviceStateCode is translated and has no placeholder. Panel
        /// Main gives "RENBELIX panel 'Main' auxiliary input alarm restoral."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tags are built fresh on each read, so changes a caller makes to the returned
                // array never reach later reads.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
