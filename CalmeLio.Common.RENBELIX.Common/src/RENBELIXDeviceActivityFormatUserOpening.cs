namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Partition disarmed by a known user, message number 21. It mirrors the user closing format,
    /// message number 18, including the user placeholder.
    /// </summary>
    public class RENBELIXDeviceActivityFormatUserOpening : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                return 21;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_UserOpening";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' has been disarmed by the user '{2}'.";
            }
        }

        /// <summary>
        /// UserCode fills {2} and must stay third in the tag list. Panel Main, partition 1 and user
        /// 5 give "RENBELIX Panel 'Main' Partition '1' has been disarmed by the user '5'."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData("UserCode"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
