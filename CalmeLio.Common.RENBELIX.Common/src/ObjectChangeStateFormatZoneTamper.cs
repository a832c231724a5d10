/*
 * Defines the zone tamper message with message id 21, a format key, and a default template that
 * places the partition name at {0} and the zone name at {1}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatZoneTamper : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (21); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_ZoneTamper"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Partition '{0}', Zone '{1}' tamper."); } }

        /// <summary>
        /// The two name tags fill the placeholders by count. StateCode comes last with the
        /// TranslateNameMNManualStateVisualAlarmEnabled option and no slot in the default template.
        /// A new array is built each time this is read.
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
