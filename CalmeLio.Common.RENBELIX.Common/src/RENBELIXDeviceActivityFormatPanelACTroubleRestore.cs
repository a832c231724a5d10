/*
 * Describes the RENBELIX panel AC trouble restore message with id 26, one above the trouble
 * format's 25, plus its key and one-placeholder default text.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatPanelACTroubleRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 26;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_PanelACTroubleRestore";

        public override string DefaultFormatString => "RENBELIX panel '{0}' AC trouble restore.";

        /// <summary>
        /// Every read returns a new array holding the untranslated panel name and the translated
        /// device state code, in that order.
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
