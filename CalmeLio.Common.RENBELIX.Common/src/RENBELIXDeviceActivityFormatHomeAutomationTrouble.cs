/*
 * Describes the RENBELIX home automation trouble message: id 43, a format key and a default text
 * that takes no placeholders.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatHomeAutomationTrouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 43;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_HomeAutomationTrouble";

        public override string DefaultFormatString => "RENBELIX home automation trouble.";

        /// <summary>
        /// Returns a newly built array with the object name, left untranslated, and the device
        /// state code, the one tag flagged Translate.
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
