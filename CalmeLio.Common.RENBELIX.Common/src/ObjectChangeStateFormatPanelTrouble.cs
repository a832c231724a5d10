/*
 * Defines the panel trouble state message with message id 7, a format key, and a default template
 * whose single placeholder {0} takes the panel name.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPanelTrouble : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (7); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Trouble"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' has trouble."); } }

        /// <summary>
        /// PrimaryObjectName comes first and StateCode second, using the Plural option. Each read
        /// constructs a fresh array, so no state is shared.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return (new List<FormatTagData>() {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.Plural)
                    }.ToArray());
            }
        }
    }
}
