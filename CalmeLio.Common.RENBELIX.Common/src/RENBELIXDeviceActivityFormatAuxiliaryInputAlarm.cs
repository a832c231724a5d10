/*
 * Defines the activity-log format for an auxiliary input alarm on a RENBELIX panel: message number
 * 8, its lookup key, a default template with one placeholder, and the tags that go with it.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatAuxiliaryInputAlarm : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                return 8;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_AuxiliaryInputAlarm";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX panel '{0}' auxiliary input alarm.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // PrimaryObjectName comes first to match {0}, and DeviceStateCode is the only tag
                // marked Translate. Panel East gives "RENBELIX panel 'East' auxiliary input
                // alarm."
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
