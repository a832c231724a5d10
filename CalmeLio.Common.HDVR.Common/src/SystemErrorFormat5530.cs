/*
 * Describes one system error journal message by overriding four properties of SystemErrorFormat.
 * It ties message id 5530 to a translation key, a fallback template with three placeholders, and
 * the tags that fill them. The id, the key suffix and the template's placeholder count must stay
 * in step with SystemErrorMessageFormats and MessageItemTags.
 */
namespace CalmeLio.Common.HDVR.Common
{
    #region Namespaces

    using SoftwareHouse.CrossFire.Common.DataServiceLayer;
    using SoftwareHouse.CrossFire.Common.Shared;
    using System.Collections.Generic;

    #endregion

    public class SystemErrorFormat5530 : SystemErrorFormat
    {
        #region Properties

        public override int MessageId
        {
            get
            {
                // The id comes from SystemErrorMessageFormats.DriverError, 5530, matching the
                // class name and the key suffix.
                return (int)SystemErrorMessageFormats.DriverError;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "SystemErrorFormatString_5530";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // Three placeholders, {0} to {2}, match the three tags that MessageItemTags lists.
                return "HDVR Integration driver {0} error: {1} on computer '{2}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // ActivityCode is marked TranslateOtherTranslateFormatString, unlike the activity
                // format's TranslateFormatString; ErrorMessage and Node are marked None.
                return new List<FormatTagData>
                {
                    new FormatTagData("ActivityCode", LogFormatTranslationOptions.TranslateOtherTranslateFormatString),
                    new FormatTagData("ErrorMessage", LogFormatTranslationOptions.None),
                    new FormatTagData("Node", LogFormatTranslationOptions.None)
                }.ToArray();
            }
        }

        #endregion
    }
}
