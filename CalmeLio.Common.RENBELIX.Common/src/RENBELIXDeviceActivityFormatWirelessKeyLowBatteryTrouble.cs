/*
 * Describes the RENBELIX wireless key low battery trouble message, id 37, whose default text
 * places a panel at {0} and a wireless key at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatWirelessKeyLowBatteryTrouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 37;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_WirelessKeyLowBatteryTrouble";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' wireless '{1}' key low battery trouble.";

        /// <summary>
        /// A fresh three-element array is built on every get: primary name and secondary name, both
        /// untranslated, followed by the device state code flagged Translate.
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
