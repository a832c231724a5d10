/*
 * Describes the RENBELIX panel FTC trouble message with id 33, a format key and a default text
 * whose single {0} placeholder stands for the panel.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatFTCTrouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 33;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_FTCTrouble";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' FTC trouble.";

        /// <summary>
        /// A new array is returned on every read, so a caller changing it leaves later reads
        /// unaffected; only DeviceStateCode asks for translation.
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
