namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// An access code a client enters when the panel asks for one.
    /// </summary>
    [System.Serializable]
    public class CodeSendEventArgs : RENBELIXEventArgs
    {
        public CodeSendEventArgs(System.Type objectType, int panelID, int partitionNumber, string accessCode)
            : base(objectType, panelID)
        {
            PartitionNumber = partitionNumber;
            AccessCode = accessCode;
        }

        public int PartitionNumber { get; private set; }

        public string AccessCode { get; private set; }
    }
}
