namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Log format for a panel-wide duress alarm. The message number 1 identifies this format, so it
    /// must stay distinct from the other RENBELIX activity formats.
    /// </summary>
    public class RENBELIXDeviceActivityFormatDuressAlarm : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                return 1;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_DuressAlarm";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' system duress alarm.";
            }
        }

        /// <summary>
        /// Tag order follows the placeholders: PrimaryObjectName fills {0}; the translated
        /// DeviceStateCode has no placeholder. A panel named Main gives "RENBELIX Panel 'Main' system
        /// duress alarm."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
