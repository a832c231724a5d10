using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatTLMLine2Trouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 31;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_TLMLine2Trouble";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' TLM line 2 trouble.";

        /// <summary>
        /// A new two-element array is built per read, panel name first without translation, device
        /// state code second with it.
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
