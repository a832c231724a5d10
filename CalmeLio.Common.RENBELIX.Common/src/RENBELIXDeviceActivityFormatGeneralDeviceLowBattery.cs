/*
 * Describes the RENBELIX general device low battery message, id 35, whose default text names both
 * a panel ({0}) and a zone ({1}).
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatGeneralDeviceLowBattery : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 35;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_GeneralDeviceLowBattery";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' Zone '{1}' general device low battery.";

        /// <summary>
        /// Returns a fresh three-element array: primary and secondary object names, both
        /// untranslated, followed by the device state code, the only translated tag.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                                                   new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                                                   new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
