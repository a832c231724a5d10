namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Change state format.
    /// Class is created with postfix State for handling changeState{Name} events in ObjectStateManager.
    /// </summary>
    public class ObjectChangeStateFormatZoneFault : RENBELIXObjectChangedStateFormat
    {
        /// <summary>
        /// JournalId number from MsgStore.
        /// </summary>
        public override int MessageId { get { return 23; } }

        /// <summary>
        /// FormatKey unique for application.
        /// </summary>
        public override string FormatKey { get { return "ObjectChangeStateFormatString_ZoneFault"; } }

        /// <summary>
        /// Default format string if message id will not be found in MsgStore.
        /// </summary>
        public override string DefaultFormatString { get { return "RENBELIX Panel '{0}', Zone '{1}' fault."; } }

        /// <summary>
        /// Array of message format items.
        /// </summary>
        public override SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            // Each read builds a new array, so callers may change the result without affecting
            // other reads or the format itself.
            get
            {
                // Order matters: entry 0 fills {0} with the panel name and entry 1 fills {1} with
                // the zone name. StateCode has no placeholder in the default text and uses the
                // Trouble translation, where the restore formats use True.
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
