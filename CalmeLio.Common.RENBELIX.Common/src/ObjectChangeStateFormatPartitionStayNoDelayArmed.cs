/*
 * Defines the partition stay-armed-without-entry-delay message with message id 14, a format key,
 * and a default template holding the panel at {0} and the partition at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionStayNoDelayArmed : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (14); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_StayNoDelayArmed"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' is stay armed with no entry delay."); } }

        /// <summary>
        /// PrimaryObjectName and SecondaryObjectName match the two placeholders by count. StateCode
        /// follows with the Plural option and is not placed in the default text. Each read returns
        /// a freshly built array.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return (new List<FormatTagData>() {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.Plural)
                    }.ToArray());
            }
        }
    }
}
