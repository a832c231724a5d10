/*
 * Describes the RENBELIX panel AC trouble message with id 25, the lowest id among these formats,
 * and a default text whose {0} stands for the panel.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatPanelACTrouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 25;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_PanelACTrouble";

        public override string DefaultFormatString => "RENBELIX panel '{0}' AC trouble.";

        /// <summary>
        /// Builds a separate two-element array on every get, panel name untranslated, then device
        /// state code marked Translate.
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
