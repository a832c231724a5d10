/*
 * Defines the unknown-partition status message with message id 1, a format key, and a default
 * template that puts the panel name at {0} and the partition name at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPartitionUnknown : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (1); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Unknown"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' Partition '{1}' status is unknown."); } }

        /// <summary>
        /// Three ordered tags are returned, and only the first two fill the default template's
        /// placeholders. StateCode takes the Plural option. The array is rebuilt on every read.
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
