/*
 * Describes the RENBELIX general system tamper restore message with id 42, paired with the tamper
 * format's 41, and a one-placeholder default text.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatGeneralSystemTamperRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 42;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_GeneralSystemTamperRestore";

        public override string DefaultFormatString => "RENBELIX panel '{0}' general system tamper restore.";

        /// <summary>
        /// Each call returns its own two-tag array, the panel name without translation and the
        /// device state code with it.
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
