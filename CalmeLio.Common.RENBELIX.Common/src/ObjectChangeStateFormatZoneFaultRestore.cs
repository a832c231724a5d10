namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Change state Restore format.
    /// Class is created with postfix State for handling changeState{Name}Restore events in ObjectStateManager.
    /// </summary>
    public class ObjectChangeStateFormatZoneFaultRestore : RENBELIXObjectChangedStateFormat
    {
        /// <summary>
        /// JournalId number from MsgStore.
        /// </summary>
        public override int MessageId { get { return 24; } }

        /// <summary>
        /// FormatKey unique for application.
        /// </summary>
        public override string FormatKey { get { return "ObjectChangeStateFormatString_ZoneFaultRestore"; } }

        /// <summary>
        /// Default format string if message id will not be found in MsgStore.
        /// </summary>
        public override string DefaultFormatString { get { return "RENBELIX Panel '{0}', Zone '{1}' fault restore."; } }

        /// <summary>
        /// Array of message format items.
        /// </summary>
        public override SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            // A fresh array is returned on every read, so a caller that edits it changes only its
            // own copy.
            get
            {
                // Entries map by position to the default text: PrimaryObjectName to {0},
                // SecondaryObjectName to {1}. StateCode is not shown in the default text and uses
                // the True translation, unlike the Trouble translation in the fault format.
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
