/*
 * Defines the panel communication-restored message with message id 5 and the Online format key.
 * Its default template places the panel name at {0}.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPanelOnline : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (5); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Online"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}',communication restored."); } }

        /// <summary>
        /// The order is PrimaryObjectName, then StateCode with the Plural option. A new array is
        /// created on each read, so callers may alter it.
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
