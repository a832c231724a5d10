using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatTLMLine1Trouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 29;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_TLMLine1Trouble";

        public override string DefaultFormatString => "RENBELIX Panel '{0}'TLM line 1 trouble.";

        /// <summary>
        /// Each get allocates its own array of two tags, the panel name with option None and the
        /// device state code with Translate.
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
