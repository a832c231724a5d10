namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// Asks the driver to activate a command output (PGM) of a partition.
    /// </summary>
    [System.Serializable]
    public class SetPartitionOutputEventArgs : RENBELIXEventArgs
    {
        public SetPartitionOutputEventArgs(System.Type objectType, int panelID, int partitionNumber, int outputNumber)
            : base(objectType, panelID)
        {
            PartitionNumber = partitionNumber;
            OutputNumber = outputNumber;
        }

        public int PartitionNumber { get; private set; }

        public int OutputNumber { get; private set; }
    }
}
