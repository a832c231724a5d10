/*
 * Adds to the base message which command kind occurred and its partition; both are set once in the
 * constructor and cannot change afterwards.
 */
namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// The panel's answer to a partition command, sent back to the clients.
    /// </summary>
    [System.Serializable]
    public class OperationResultEventArgs : RENBELIXEventArgs
    {
        /// <summary>
        /// Unlike the other messages, the command kind comes before panelID in this constructor's
        /// arguments.
        /// </summary>
        public OperationResultEventArgs(System.Type objectType, CalmeLio.Common.RENBELIX.Core.IT100IssuedCommandType it100IssuedCommandType, int panelID, int partitionNumber)
            : base(objectType, panelID)
        {
            IT100IssuedCommandType = it100IssuedCommandType;
            PartitionNumber = partitionNumber;
        }

        public CalmeLio.Common.RENBELIX.Core.IT100IssuedCommandType IT100IssuedCommandType { get; private set; }

        public int PartitionNumber { get; private set; }
    }
}
