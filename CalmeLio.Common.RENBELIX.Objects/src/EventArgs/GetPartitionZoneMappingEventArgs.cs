namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// Asks the driver to read the partitions and zones from the panel.
    /// </summary>
    [System.Serializable]
    public class GetPartitionZoneMappingEventArgs : RENBELIXEventArgs
    {
        public GetPartitionZoneMappingEventArgs(System.Type objectType, int panelID)
            : base(objectType, panelID)
        {
        }
    }
}
