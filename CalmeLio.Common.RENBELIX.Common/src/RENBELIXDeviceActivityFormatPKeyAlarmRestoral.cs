/*
 * Defines the activity-log format for a panic key alarm restore on a RENBELIX panel. It supplies
 * message number 7, a lookup key, a default template with one panel placeholder, and the tag list
 * that goes with it.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatPKeyAlarmRestoral : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 7 pairs with 4, the panic key alarm format; no other format in these
                // files uses 7.
                return 7;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_PKeyAlarmRestoral";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // This template differs from the panic key alarm template only by the word restore
                // at the end.
                return "RENBELIX Panel '{0}' Panic key alarm restore.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0}; DeviceStateCode is translated and has no placeholder. Panel
        /// Main gives "RENBELIX Panel 'Main' Panic key alarm restore."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Each read builds a fresh array, so the caller owns the result.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
