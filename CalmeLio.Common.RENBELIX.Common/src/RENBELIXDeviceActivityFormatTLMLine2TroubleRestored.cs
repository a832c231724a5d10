using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatTLMLine2TroubleRestored : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 32;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_TLMLine2TroubleRestored";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' TLM line 2 trouble restore.";

        /// <summary>
        /// Every call hands back a separate array of two tags, the object name untranslated and the
        /// device state code translated.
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
