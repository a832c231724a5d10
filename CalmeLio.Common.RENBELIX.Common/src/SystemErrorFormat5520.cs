using System.Collections.Generic;
using System.Linq;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// System error format
    /// </summary>
    public class SystemErrorFormat5520 : SystemErrorFormat
    {
        /// <summary>
        /// JournalId number from MsgStore.
        /// </summary>
        public override int MessageId
        {
            // This id is the same as in SystemActivityFormat5520, so it must stay paired with this
            // class's own FormatKey and base type.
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
                return "SystemErrorFormatString_5520";
            }
        }

        /// <summary>
        /// Default format string if message id will not be found in MsgStore.
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX PowerSeries Integration driver error: {0} on computer '{1}'.";
            }
        }

        /// <summary>
        /// Array of message format items.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            // Tag positions set the placeholders: ActivityCode, translated as a journal message,
            // fills {0}, and Node fills {1}. A new array is returned on each read.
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
