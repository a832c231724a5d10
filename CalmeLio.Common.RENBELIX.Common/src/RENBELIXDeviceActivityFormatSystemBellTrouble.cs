/*
 * Describes the RENBELIX panel system bell trouble message: id 27, a format key and a default text
 * with one placeholder for the panel.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatSystemBellTrouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 27;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_SystemBellTrouble";

        public override string DefaultFormatString => "RENBELIX panel '{0}' system bell trouble.";

        /// <summary>
        /// The getter yields a fresh two-tag array; only DeviceStateCode is set to Translate,
        /// PrimaryObjectName uses None.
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
