namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// Asks the driver to arm or disarm a partition in the given mode, with the access code when the mode needs one.
    /// </summary>
    [System.Serializable]
    public class PartitionArmedDisArmedEventArgs : RENBELIXEventArgs
    {
        public PartitionArmedDisArmedEventArgs(System.Type objectType, int panelID, int partitionNumber, CalmeLio.Common.RENBELIX.Objects.PartitionOperationMode operationMode, string accessCode)
            : base(objectType, panelID)
        {
            PartitionNumber = partitionNumber;
            OperationMode = operationMode;
            AccessCode = accessCode;
        }

        public int PartitionNumber { get; private set; }

        public CalmeLio.Common.RENBELIX.Objects.PartitionOperationMode OperationMode { get; private set; }

        public string AccessCode { get; private set; }
    }
}
