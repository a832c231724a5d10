namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Change state 'Zone Open' format.
    /// Class is created with postfix State for handling changeState{Name} events in ObjectStateManager.
    /// </summary>
    public class ObjectChangeStateFormatZoneOpen : RENBELIXObjectChangedStateFormat
    {
        /// <summary>
        /// JournalId number from MsgStore.
        /// </summary>
        public override int MessageId { get { return 25; } }

        /// <summary>
        /// FormatKey unique for application.
        /// </summary>
        public override string FormatKey { get { return "ObjectChangeStateFormatString_ZoneOpen"; } }

        /// <summary>
        /// Default format string if message id will not be found in MsgStore.
        /// </summary>
        public override string DefaultFormatString { get { return "RENBELIX Panel '{0}', Zone '{1}' open."; } }

        /// <summary>
        /// Array of message format items.
        /// </summary>
        public override SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            // The array is rebuilt on each read, so changes made by one caller never reach another
            // caller or this format.
            get
            {
                // Position sets the placeholder: the panel name fills {0} and the zone name fills
                // {1}. StateCode uses the Trouble translation, matching the fault format, and has
                // no slot in the default text.
                return new System.Collections.Generic.List<SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData>()
                {
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("PrimaryObjectName", SoftwareHouse.CrossFire.Common.DataServiceLayer.LogFormatTranslationOptions.LogFormatTranslationNone),
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("SecondaryObjectName", SoftwareHouse.CrossFire.Common.DataServiceLayer.LogFormatTranslationOptions.LogFormatTranslationNone),
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("StateCode", SoftwareHouse.CrossFire.Common.DataServiceLayer.LogFormatTranslationOptions.LogFormatTranslationTrouble)
                }.ToArray();
            }
        }
    }
}
