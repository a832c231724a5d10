using System.Collections.Generic;
using System.Linq;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// System activity format
    /// </summary>
    public class SystemActivityFormat5520 : SystemActivityFormat
    {
        /// <summary>
        /// JournalId number from MsgStore.
        /// </summary>
        public override int MessageId
        {
            // This id is shared with SystemErrorFormat5520. The two are told apart only by their
            // base type and their FormatKey.
            get
            {
                return 5520;
            }
        }

        /// <summary>
        /// FormatKey unique for application.
        /// </summary>
        public override string FormatKey
        {
            get
            {
                return "SystemActivityFormatString_5520";
            }
        }

        /// <summary>
        /// Default format string if message id will not be found in MsgStore.
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                return "System Activity: RENBELIX PowerSeries Integration driver {0} on computer '{1}'.";
            }
        }

        /// <summary>
        /// Array of message format items.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            // The array is rebuilt on each read. ActivityCode fills {0} and is translated as a
            // journal message, and Node fills {1} as the computer name. Swapping the two entries
            // would swap the values in the text.
            get
            {
                return new List<FormatTagData>()
                {
                    new FormatTagData("ActivityCode", LogFormatTranslationOptions.LogFormatTranslationJournalMessage),
                    new FormatTagData("Node", LogFormatTranslationOptions.LogFormatTranslationNone)
                }.ToArray();
            }
        }
    }
}
