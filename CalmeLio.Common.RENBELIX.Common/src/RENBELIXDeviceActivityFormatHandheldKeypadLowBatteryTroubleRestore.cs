/*
 * Describes the RENBELIX handheld keypad low battery trouble restore message with id 40, one above
 * the trouble format's 39, and a placeholder-free default text.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatHandheldKeypadLowBatteryTroubleRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 40;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_HandheldKeypadLowBatteryTroubleRestore";

        public override string DefaultFormatString => "RENBELIX handheld keypad low battery trouble restore.";

        /// <summary>
        /// The getter allocates a new two-element array each time, object name untranslated first
        /// and device state code translated second.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                                                   new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
