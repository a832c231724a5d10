/*
 * Describes one system activity journal message by overriding four properties of
 * SystemActivityFormat. It ties message id 5530 to a translation key, a fallback template with two
 * placeholders, and the tags that fill them. The id, the key suffix and the template's placeholder
 * count must stay in step with SystemActivityMessageFormats and MessageItemTags.
 */
namespace CalmeLio.Common.HDVR.Common
{
    #region Namespaces

    using SoftwareHouse.CrossFire.Common.DataServiceLayer;
    using SoftwareHouse.CrossFire.Common.Shared;
    using System.Collections.Generic;

    #endregion

    public class SystemActivityFormat5530 : SystemActivityFormat
    {
        #region Properties

        public override int MessageId
        {
            get
            {
                // The id comes from SystemActivityMessageFormats.DriverActivity, 5530, which
                // matches the class name and the key suffix.
                return (int)SystemActivityMessageFormats.DriverActivity;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "SystemActivityFormatString_5530";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // The template has two placeholders, {0} and {1}, and MessageItemTags lists two
                // tags, so change both together.
                return "System Activity: HDVR Integration driver {0} on computer '{1}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A fresh array is built on each read, so no caller shares another's copy;
                // ActivityCode is marked TranslateFormatString while Node is marked None.
                return new List<FormatTagData>
                {
                    new FormatTagData("ActivityCode", LogFormatTranslationOptions.TranslateFormatString),
                    new FormatTagData("Node", LogFormatTranslationOptions.None)
                }.ToArray();
            }
        }

        #endregion
    }
}
