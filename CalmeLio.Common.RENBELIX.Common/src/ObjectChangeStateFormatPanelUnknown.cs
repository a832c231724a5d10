/*
 * Defines the unknown-panel state message with message id 0, a format key, and a default template
 * naming the panel at {0}. All values are constants.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPanelUnknown : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (0); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Unknown"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' is unknown."); } }

        /// <summary>
        /// Two ordered tags are returned, StateCode with the Plural option and no placeholder. A
        /// new array is built each time this is read.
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
