/*
 * Defines the RENBELIX buffer-near-full device activity message: id 34, a format key, a default
 * text with no placeholders, and the tags each entry carries.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatBufferNearFull : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 34;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_BufferNearFull";

        public override string DefaultFormatString => "RENBELIX buffer near full.";

        /// <summary>
        /// Each get builds a fresh two-element array: the object name, left untranslated, then the
        /// device state code, marked Translate.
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
