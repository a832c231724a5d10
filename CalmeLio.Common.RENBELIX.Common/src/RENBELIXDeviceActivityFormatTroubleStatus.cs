/*
 * Describes the RENBELIX partition trouble status LED on message: id 45, a format key and a
 * default text naming a panel ({0}) and a partition ({1}).
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

using System.Linq;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class RENBELIXDeviceActivityFormatTroubleStatus : RENBELIXDeviceActivityFormat
    {
        public override int MessageId => 45;

        public override string FormatKey => "RENBELIXDeviceActivityFormatString_TroubleStatus";

        /// <summary>
        /// The LED ON wording marks the trouble state as set; the matching restore format with id
        /// 46 reports LED OFF.
        /// </summary>
        public override string DefaultFormatString => "RENBELIX Panel '{0}' Partition '{1}' trouble status LED ON.";

        /// <summary>
        /// Builds a fresh three-tag array: primary and secondary object names, neither translated,
        /// then the device state code, the only tag marked Translate.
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
