/*
 * Defines the partition away-armed message with message id 11, a format key, and a default
 * template with the panel name at {0} and the partition name at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionAwayArmed : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (11); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_AwayArmed"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' is away armed."); } }

        /// <summary>
        /// Three tags are returned in order: the primary and secondary names, then StateCode with
        /// the TranslateNameMNManualStateVisualAlarmEnabled option. The default template uses only
        /// the first two. A fresh array is built each read.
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
