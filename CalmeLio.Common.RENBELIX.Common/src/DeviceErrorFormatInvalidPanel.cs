/*
 * Defines the invalid-panel device error message as fixed values: message id 2, a format key, and
 * a default template whose placeholders {0} to {2} match, in count, the three tags listed below.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;

namespace CalmeLio.Common.RENBELIX.Common
{
    public class DeviceErrorFormatInvalidPanel : RENBELIXDeviceErrorFormat
    {
        public override int MessageId { get { return (2); } }

        public override string FormatKey { get { return ("DeviceErrorFormatString_InvalidPanel"); } }

        public override string DefaultFormatString { get { return ("Error on panel '{0}'. {1}{2}"); } }

        /// <summary>
        /// A new list and array are built on every read, so a caller that changes the returned
        /// array affects no later read.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return (new List<FormatTagData>() {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("ErrorCode"),
                    new FormatTagData("ErrorCode2", LogFormatTranslationOptions.Plural)
                    }.ToArray());
            }
        }

    }
}
