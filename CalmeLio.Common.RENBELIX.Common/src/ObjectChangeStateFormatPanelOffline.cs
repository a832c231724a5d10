/*
 * Defines the panel communication-failure message with message id 6 and the Offline format key.
 * Its default template fills only {0}, where the panel name appears.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class ObjectChangeStateFormatPanelOffline : RENBELIXObjectChangedStateFormat
    {
        public override int MessageId { get { return (6); } }

        public override string FormatKey { get { return ("ObjectChangeStateFormatString_Offline"); } }

        public override string DefaultFormatString { get { return ("RENBELIX Panel '{0}',communication failure."); } }

        /// <summary>
        /// PrimaryObjectName comes first and StateCode second, with the
        /// TranslateNameMNManualStateVisualAlarmEnabled option. Every read yields a newly built
        /// array.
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
