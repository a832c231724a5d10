/*
 * Describes the RENBELIX home automation trouble restore message, id 44, paired with the trouble
 * format's 43, with a default text lacking placeholders.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatHomeAutomationTroubleRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 44;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_HomeAutomationTroubleRestore";

        public override string DefaultFormatString => "RENBELIX home automation trouble restore.";

        /// <summary>
        /// A fresh two-tag array is produced per read: the object name without translation, then
        /// the device state code with translation.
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
