/*
 * Defines the activity-log format for a RENBELIX panel partition that was armed while zones were
 * bypassed. It supplies message number 20, a lookup key, a two-placeholder default template, and
 * the ordered tags that go with those placeholders.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System.Collections.Generic;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;

    public class RENBELIXDeviceActivityFormatPartialClosing : RENBELIXDeviceActivityFormat
    {
        public override int MessageId
        {
            get
            {
                // Number 20 sits between 19 (special closing) and 21 (user opening); no other
                // format in these files uses 20.
                return 20;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "RENBELIXDeviceActivityFormatString_PartialClosing";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // The comma after the panel placeholder is part of the template text, so it
                // appears in every default message this format produces.
                return "RENBELIX Panel '{0}', Partition '{1}' has been armed but one or more zones have been bypassed.";
            }
        }

        /// <summary>
        /// PrimaryObjectName fills {0} and SecondaryObjectName fills {1}; DeviceStateCode is
        /// translated and not shown. Panel Main and partition 1 give "RENBELIX Panel 'Main', Partition
        /// '1' has been armed but..."
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tags are rebuilt on each read, so every caller receives its own array.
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
