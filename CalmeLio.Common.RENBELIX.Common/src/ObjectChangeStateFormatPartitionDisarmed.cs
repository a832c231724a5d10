/*
 * Defines the partition disarmed message with message id 17, a format key, and a default template
 * with the panel name at {0} and the partition name at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionDisarmed : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (17); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Disarmed"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' is disarmed."); } }

        /// <summary>
        /// The primary and secondary names come first and StateCode third, with the
        /// TranslateNameMNManualStateVisualAlarmEnabled option. StateCode has no placeholder in the
        /// default template. A new array is built on each read.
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
