/*
 * Defines the panel-enabled state message as fixed values: message id 3, a format key, and a
 * default template with the panel name at {0}. Two ordered tags supply the message items.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPanelEnabled : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (3); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Enabled"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' is enabled."); } }

        /// <summary>
        /// StateCode uses the Plural option and has no slot in the default template. Each read
        /// builds a fresh array.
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
