/*
 * Describes the RENBELIX panel general system tamper message: id 41, a format key and a default
 * text with one {0} placeholder for the panel.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatGeneralSystemTamper : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 41;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_GeneralSystemTamper";

        public override string DefaultFormatString => "RENBELIX panel '{0}' general system tamper.";

        /// <summary>
        /// A fresh two-element array is made per read; PrimaryObjectName passes untranslated and
        /// DeviceStateCode carries the Translate option.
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
