/*
 * Defines the partition ready-to-force-arm message with message id 15, a format key, and a default
 * template that puts the panel at {0} and the partition at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionReadyToForceArmed : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (15); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_ReadyToForceArm"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' is ready to force armed."); } }

        /// <summary>
        /// Three tags are returned in order. The first two match the template's placeholders by
        /// count, and StateCode, last, uses the Plural option. A new array is made on every read,
        /// so callers may modify it.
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
