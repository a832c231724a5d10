namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// The panel refused the access code given for a partition.
    /// </summary>
    [System.Serializable]
    public class InvalidAccesCodeEventArgs : RENBELIXEventArgs
    {
        public InvalidAccesCodeEventArgs(System.Type objectType, int panelID, int partitionNumber)
            : base(objectType, panelID)
        {
            PartitionNumber = partitionNumber;
        }

        public int PartitionNumber { get; private set; }
    }
}
