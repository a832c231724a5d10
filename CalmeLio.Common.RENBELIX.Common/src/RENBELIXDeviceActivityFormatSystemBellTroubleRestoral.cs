/*
 * Describes the RENBELIX system bell trouble restoral message with id 28, paired with the bell
 * trouble format's 27; its default text ends in "restore".
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatSystemBellTroubleRestoral : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 28;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_SystemBellTroubleRestoral";

        public override string DefaultFormatString => "RENBELIX panel '{0}' system bell trouble restore.";

        /// <summary>
        /// A new two-element array per call: object name passed untranslated, device state code
        /// flagged for translation.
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
