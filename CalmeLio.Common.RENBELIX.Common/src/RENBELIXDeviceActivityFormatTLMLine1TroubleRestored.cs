using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatTLMLine1TroubleRestored : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 30;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_TLMLine1TroubleRestored";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' TLM line 1 trouble restored.";

        /// <summary>
        /// Returns a fresh two-tag array: the untranslated panel name followed by the device state
        /// code, which carries the Translate option.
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
