/*
 * Defines the partition stay-armed message with message id 13, a format key, and a default
 * template naming the panel at {0} and the partition at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionStayArmed : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (13); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_StayArmed"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' is stay armed."); } }

        /// <summary>
        /// The primary and secondary names come first. StateCode is third, with the
        /// TranslateNameMNManualStateVisualAlarmEnabled option, and has no placeholder in the
        /// default template. A new array is built each time the property is read.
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
