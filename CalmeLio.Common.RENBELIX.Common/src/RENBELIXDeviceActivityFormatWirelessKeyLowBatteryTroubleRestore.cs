/*
 * Describes the RENBELIX wireless key low battery trouble restore message with id 38, paired with
 * the trouble format's 37, using panel and wireless key placeholders.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatWirelessKeyLowBatteryTroubleRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 38;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_WirelessKeyLowBatteryTroubleRestore";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' wireless '{1}' key low battery trouble restore.";

        /// <summary>
        /// Returns a newly allocated array of three tags per call, so callers can alter it freely;
        /// only the trailing device state code asks for translation, the two object names use None.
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
