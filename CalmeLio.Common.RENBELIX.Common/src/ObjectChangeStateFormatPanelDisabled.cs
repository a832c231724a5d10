/*
 * Defines the panel-disabled state message as fixed values: message id 4, a format key, and a
 * default template that fills {0} with the panel name. Two tags follow in order.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPanelDisabled : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (4); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Disabled"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}' is disabled."); } }

        /// <summary>
        /// The default template has no placeholder for StateCode, which uses the
        /// TranslateNameMNManualStateVisualAlarmEnabled option. A new array is returned on each
        /// read.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return (new List<FormatTagData>() {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.TranslateNameMNManualStateVisualAlarmEnabled)
                    }.ToArray());
            }
        }
    }
}
