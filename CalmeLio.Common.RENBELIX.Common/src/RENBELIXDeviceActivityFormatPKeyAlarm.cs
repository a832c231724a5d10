/*
 * Defines the activity-log format for a panic key alarm on a RENBELIX panel: message number 4, a
 * lookup key, a one-placeholder default template and its tags.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatPKeyAlarm : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 4 pairs with 7, the panic key alarm restore format; no other format in
                // these files uses 4.
                return 4;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_PKeyAlarm";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Panic key alarm.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // PrimaryObjectName lines up with {0}. Panel Main gives "RENBELIX Panel 'Main'
                // Panic key alarm." DeviceStateCode is marked Translate.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
