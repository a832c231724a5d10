namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Change state 'Zone Open Restore' format.
    /// Class is created with postfix State for handling changeState{Name} events in ObjectStateManager.
    /// </summary>
    public class ObjectChangeStateFormatZoneOpenRestore : RENBELIXObjectChangedStateFormat
    {
        /// <summary>
        /// JournalId number from MsgStore.
        /// </summary>
        public override int MessageId { get { return 26; } }

        /// <summary>
        /// FormatKey unique for application.
        /// </summary>
        public override string FormatKey { get { return "ObjectChangeStateFormatString_ZoneOpenRestore"; } }

        /// <summary>
        /// Default format string if message id will not be found in MsgStore.
        /// </summary>
        public override string DefaultFormatString { get { return "RENBELIX Panel '{0}', Zone '{1}' open restore."; } }

        /// <summary>
        /// Array of message format items.
        /// </summary>
        public override SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            // A new array is built on every read, so editing the returned value leaves the format
            // unchanged.
            get
            {
                // Tag order must match the default text, with {0} for the panel and {1} for the
                // zone. StateCode uses the True translation, as the fault restore format does, and
                // has no placeholder.
                return new System.Collections.Generic.List<SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData>()
                {
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", SoftwareHouse.CrossFire.Common.DataServiceLayer.LogFormatTranslationOptions.LogFormatTranslationNone),
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("SecondaryObjectName", SoftwareHouse.CrossFire.Common.DataServiceLayer.LogFormatTranslationOptions.LogFormatTranslationNone),
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("StateCode", SoftwareHouse.CrossFire.Common.DataServiceLayer.LogFormatTranslationOptions.LogFormatTranslationTrue)
                }.ToArray();
            }
        }
    }
}
