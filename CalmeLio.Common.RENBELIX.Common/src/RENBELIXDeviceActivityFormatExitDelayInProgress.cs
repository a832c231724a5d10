namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Exit delay running on a partition, message number 10. This is the first format here that
    /// also names the partition.
    /// </summary>
    public class RENBELIXDeviceActivityFormatExitDelayInProgress : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                return 10;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_ExitDelayInProgress";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "RENBELIX Panel '{0}' Partition '{1}' exit delay in progress.";
            }
        }

        /// <summary>
        /// The tag order matches the placeholders: PrimaryObjectName fills {0} and
        /// SecondaryObjectName fills {1}. For example, panel Main and partition 1 give "RENBELIX Panel
        /// 'Main' Partition '1' exit delay in progress."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.Translate)
                }.ToArray();
            }
        }
    }
}
