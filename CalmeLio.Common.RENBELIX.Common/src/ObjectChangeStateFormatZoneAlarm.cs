/*
 * Defines the zone alarm message with message id 19, a format key, and a default template that
 * fills {0} with the partition name and {1} with the zone name.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatZoneAlarm : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (19); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_ZoneAlarm"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Partition '{0}', Zone '{1}' alarm."); } }

        /// <summary>
        /// The first two tags match the two placeholders by count. StateCode, third, uses the
        /// TranslateNameMNManualStateVisualAlarmEnabled option and has no slot in the default text.
        /// Each read builds a new array.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return (new List<FormatTagData>() {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.TranslateNameMNManualStateVisualAlarmEnabled)
                    }.ToArray());
            }
        }
    }
}
