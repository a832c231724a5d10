/*
 * Defines the partition ready message with message id 9, a format key, and a default template
 * putting the panel name at {0} and the partition name at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionReady : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (9); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Ready"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' is ready."); } }

        /// <summary>
        /// The order is PrimaryObjectName, SecondaryObjectName, then StateCode with the
        /// TranslateNameMNManualStateVisualAlarmEnabled option. The default template fills only two
        /// slots. A fresh array is returned on each read.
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
