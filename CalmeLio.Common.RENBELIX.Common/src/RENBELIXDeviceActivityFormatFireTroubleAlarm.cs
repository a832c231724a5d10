/*
 * Describes the RENBELIX panel fire trouble alarm message, id 47, whose default text takes one
 * placeholder for the panel; the restore format uses the next id, 48.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatFireTroubleAlarm : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 47;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_FireTroubleAlarm";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' fire trouble alarm.";

        /// <summary>
        /// The getter returns a new array of two tags, panel name first with no translation and
        /// device state code second with translation.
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
