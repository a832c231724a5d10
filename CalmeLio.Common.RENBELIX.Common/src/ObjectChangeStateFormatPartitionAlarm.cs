/*
 * Defines the partition alarm message with message id 18, a format key, and a default template
 * that puts the panel name at {0} and the partition name at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionAlarm : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (18); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Alarm"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' is in alarm."); } }

        /// <summary>
        /// The first two tags match the two placeholders by count. The third, StateCode, uses the
        /// TranslateNameMNManualStateVisualAlarmEnabled option and has no placeholder. A new array
        /// is built on each read.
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
