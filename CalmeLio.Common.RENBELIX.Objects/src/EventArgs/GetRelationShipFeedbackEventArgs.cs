/*
 * Reports progress of reading partitions and zones from the panel, one message per step. All four
 * values are set once in the constructor and only read afterwards, so the object can be serialized
 * and passed on unchanged. A failure appears as -1 in a count rather than as an exception.
 */
namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// Progress of the partition and zone reading; a count of -1 reports a failure.
    /// </summary>
    [System.Serializable]
    public class GetRelationShipFeedbackEventArgs : RENBELIXEventArgs
    {
        public GetRelationShipFeedbackEventArgs(System.Type objectType, int panelID, bool isFinish, int currentPartitionNumber, int currentPartitionCount, int totalPartitionCount)
            : base(objectType, panelID)
        {
            IsFinish = isFinish;
            CurrentPartitionNumber = currentPartitionNumber;
            CurrentPartitionCount = currentPartitionCount;
            TotalPartitionCount = totalPartitionCount;
        }

        public bool IsFinish { get; private set; }

        public int CurrentPartitionNumber { get; private set; }

        public int CurrentPartitionCount { get; private set; }

        public int TotalPartitionCount { get; private set; }
    }
}
