namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// The panel asks for an access code for a partition.
    /// </summary>
    [System.Serializable]
    public class CodeRequiredEventArgs : RENBELIXEventArgs
    {
        public CodeRequiredEventArgs(System.Type objectType, int panelID, int partitionNumber, int codeLength)
            : base(objectType, panelID)
        {
            PartitionNumber = partitionNumber;
            CodeLength = codeLength;
        }

        public int PartitionNumber { get; private set; }

        public int CodeLength { get; private set; }
    }
}
