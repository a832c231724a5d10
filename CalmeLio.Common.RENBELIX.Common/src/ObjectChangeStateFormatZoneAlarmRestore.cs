/*
 * Defines the zone alarm-restore message with message id 20, a format key, and a default template
 * with the partition name at {0} and the zone name at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatZoneAlarmRestore : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (20); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_ZoneAlarmRestore"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Partition '{0}', Zone '{1}' alarm restore."); } }

        /// <summary>
        /// The order is PrimaryObjectName, SecondaryObjectName, then StateCode with the Plural
        /// option. The default template fills only the first two. A fresh array is returned on
        /// every read, so callers may change it.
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
