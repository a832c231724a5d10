/*
 * Defines the zone tamper-restore message with message id 22, a format key, and a default template
 * holding the partition name at {0} and the zone name at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatZoneTamperRestore : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (22); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_ZoneTamperRestore"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Partition '{0}', Zone '{1}' tamper restore."); } }

        /// <summary>
        /// Three tags are returned in order, and StateCode, last, uses the Plural option without a
        /// placeholder in the default text. Every read builds a new array, so callers share no
        /// state.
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
