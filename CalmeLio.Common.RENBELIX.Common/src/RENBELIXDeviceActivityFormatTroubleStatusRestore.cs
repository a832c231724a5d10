/*
 * Describes the RENBELIX partition trouble status LED off message with id 46, one above the LED on
 * format's 45, with panel and partition placeholders.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatTroubleStatusRestore : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 46;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_TroubleStatusRestore";

        public override string DefaultFormatString => "RENBELIX Panel '{0}' Partition '{1}' trouble status LED OFF.";

        /// <summary>
        /// Each read returns a new array of three tags, two untranslated object names in
        /// primary-then-secondary order, then the translated device state code.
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
