/*
 * Carries text for the virtual keypad display and the line and column where it starts.
 * MessageLength is stored apart from Message, and the constructor does not compare it with
 * Message.Length, so read both as sent.
 */
namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// New text on the panel's virtual keypad display.
    /// </summary>
    [System.Serializable]
    public class LCDUpdateEventArgs : RENBELIXEventArgs
    {
        public LCDUpdateEventArgs(System.Type objectType, int panelID, int lineNumber, int columnNumber, int messageLength, string message)
            : base(objectType, panelID)
        {
            LineNumber = lineNumber;
            ColumnNumber = columnNumber;
            MessageLength = messageLength;
            Message = message;
        }

        public int LineNumber { get; private set; }

        public int ColumnNumber { get; private set; }

        public int MessageLength { get; private set; }

        public string Message { get; private set; }
    }
}
