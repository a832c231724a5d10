/*
 * Describes the RENBELIX fire trouble alarm restore message with id 48, one above the alarm
 * format's 47, plus its format key and a one-placeholder default text.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatFireTroubleAlarmRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 48;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_FireTroubleAlarmRestore";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' fire trouble alarm restore.";

        /// <summary>
        /// Every read yields a separate two-tag array; the object name is passed as is, while the
        /// device state code is flagged Translate.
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
