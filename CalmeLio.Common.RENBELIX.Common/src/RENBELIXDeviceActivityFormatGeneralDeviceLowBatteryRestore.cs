/*
 * Describes the RENBELIX general device low battery restore message with id 36, one above the low
 * battery format's 35; its default text has panel and zone placeholders.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatGeneralDeviceLowBatteryRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 36;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_GeneralDeviceLowBatteryRestore";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' Zone '{1}' general device low battery restore.";

        /// <summary>
        /// Builds a new three-tag array on each get, primary name then secondary name, both with no
        /// translation, then the device state code with translation.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                                                   new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                                                   new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
