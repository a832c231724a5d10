/*
 * Defines the partition away-armed-without-entry-delay message with message id 12, a format key,
 * and a default template holding the panel at {0} and the partition at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionAwayNoDelayArmed : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (12); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_AwayNoDelayArmed"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' is away armed with no entry delay."); } }

        /// <summary>
        /// PrimaryObjectName and SecondaryObjectName come first, matching the two placeholders by
        /// count. StateCode follows with the Plural option. Each read returns a newly built array
        /// that callers may change freely.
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
