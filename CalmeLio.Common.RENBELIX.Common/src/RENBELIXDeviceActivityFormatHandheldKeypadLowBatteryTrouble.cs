/*
 * Describes the RENBELIX handheld keypad low battery trouble message, id 39, whose default text
 * has no placeholders, alongside its format key and tags.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatHandheldKeypadLowBatteryTrouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 39;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_HandheldKeypadLowBatteryTrouble";

        public override string DefaultFormatString => "RENBELIX handheld keypad low battery trouble.";

        /// <summary>
        /// Two tags per fresh array: the object name with no translation, then the device state
        /// code marked Translate.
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
