/*
 * Defines the activity-log format for battery trouble on a RENBELIX panel. It supplies message
 * number 23, a lookup key, a default template with one panel placeholder, and the tag list that
 * goes with it.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatPanelBatteryTrouble : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 23 pairs with 24, the battery trouble restore format; no other format in
                // these files uses 23.
                return 23;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_PanelBatteryTrouble";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // The lower-case word panel matches the auxiliary input templates, while most
                // other templates here write Panel.
                return "RENBELIX panel '{0}' battery trouble.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0}; DeviceStateCode is translated and has no placeholder. Panel
        /// Main gives "RENBELIX panel 'Main' battery trouble."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A new list and a new array are made on each read, so callers never share the
                // tags.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
